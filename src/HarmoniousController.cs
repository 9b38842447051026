/// <summary>
/// 和谐模式(非暴力模式)开关
/// </summary>
public class HarmoniousController {
    // On from the start; mission 11 step 1 turns it off.
    public static bool IsHarmonious = true;
}
