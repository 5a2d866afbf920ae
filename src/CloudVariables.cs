/// <summary>
/// Values kept for the cloud save; Save_OnCloud.Save_Data fills them from PlayerPrefs.
/// </summary>
public static class CloudVariables
{
    public static int ExtraHlth_F;
    public static int HlthRegenSpeed_F;
    public static float StaminaIncSpeed_F;
    public static int WeaponPower_F;
    public static float AttackSpeed_F;
    public static int PunchDamageAmnt_F;
    public static int CarSpeed_F;
    public static int CarTorque_F;
    public static int Gun1_F, Gun2_F, Gun3_F, Gun4_F, Gun5_F, Gun6_F;
    public static int Money_Paisa_F;
    public static int LevelSkills_F;
    public static int M1, M2, M3, M4, M5, M6, M7, M8, M9, M10;
    public static int Final_Level_1_20;
}
