// Stand-in for the game's in-app purchase seam. Nothing calls it (PurchaseCoinCanvasManager only holds one).
public class IAPManager : UnityEngine.MonoBehaviour
{
}
