/// <summary>
/// An enemy racer's stroke, set the same way as the player's.
/// </summary>
public class AIAnimator : PlayerAnimator {
}
