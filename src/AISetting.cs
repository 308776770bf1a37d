/// <summary>
/// Keeps the enemy's current AI status, which GameManager re-rolls per level.
/// </summary>
public static class AISetting
{
    public static int CurrentStatus;

    public static void ChangeAiStatus(int status)
    {
        CurrentStatus = status;
    }
}
