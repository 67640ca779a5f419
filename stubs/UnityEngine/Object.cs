// Stand-in for UnityEngine.Object: a name, Destroy, Instantiate, and Unity's == that treats a destroyed object as null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Takes effect at once and calls no OnDestroy, unlike Unity, which destroys at the end of
        /// the frame; a component or any other non-GameObject argument is ignored here, where Unity
        /// would destroy it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is GameObject gameObject) || gameObject.destroyed)
                return;
            gameObject.transform.parent = null;
            foreach (GameObject part in gameObject.Hierarchy())
            {
                part.destroyed = true;
                EngineLoop.objects.Remove(part);
                part.components.ForEach(component => component.destroyed = true);
            }
        }

        // A live copy of original's hierarchy: references inside it point at the copies, others stay;
        // each copied component runs its own field initialisers, then takes the original's public and
        // [SerializeField] fields.
        public static GameObject Instantiate(GameObject original, Transform parent = null)
        {
            var copies = new Dictionary<Object, Object>();
            EngineLoop.quiet++;
            GameObject copy = Copy(original, parent, copies);
            EngineLoop.quiet--;
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in copies)
            {
                if (pair.Key is Component)
                    CopyFields(pair.Key, pair.Value, copies);
            }
            EngineLoop.Wake(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name, original.components.ConvertAll(c => c.GetType()).ToArray());
            copy.active = original.active;
            copy.transform.parent = parent;
            copies[original] = copy;
            for (int i = 0; i < original.components.Count; i++)
                copies[original.components[i]] = copy.components[i];
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform, copies);
            return copy;
        }

        static void CopyFields(Object original, Object copy, Dictionary<Object, Object> copies)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type type = original.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    // Field values are shared, not cloned: a copied List or serializable class is
                    // the same instance in both, unlike Unity, which gives the clone its own.
                    if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                        field.SetValue(copy, Remap(field.GetValue(original), copies));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object obj && copies.TryGetValue(obj, out Object copy))
                return copy;
            if (!(value is Array array))
                return value;
            var result = (Array)array.Clone();
            for (int i = 0; i < result.Length; i++)
                result.SetValue(Remap(result.GetValue(i), copies), i);
            return result;
        }
    }
}
