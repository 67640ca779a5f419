// Stand-in for the buttons' outline effect: only its colour.
public class CustomOutline : UnityEngine.Component
{
    public UnityEngine.Color effectColor;
}
