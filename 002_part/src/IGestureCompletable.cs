/// <summary>
/// Told by the Gesture on the same object when its required shape has been drawn.
/// </summary>
public interface IGestureCompletable {
    void OnGestureComplete();
}
