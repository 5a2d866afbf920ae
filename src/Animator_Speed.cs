/*
 * Keeps the fist weapon's attack animation speed in step with the saved "AttackSpeed" preference.
 * It applies the value at start and again whenever the stored value changes.
 */
using UnityEngine;

[AddComponentMenu("Character/Animator Speed")]
public class Animator_Speed : MonoBehaviour
{
    public Opsive.ThirdPersonController.MeleeWeapon Fist_Obj;
    private float Attack_Speed;

    private void Start()
    {
        Attack_Speed = PlayerPrefs.GetFloat("AttackSpeed");
        ApplySpeed();
    }

    private void Update()
    {
        // The preference is read every frame, so a value saved by any other script takes effect on
        // the next frame.
        if(Attack_Speed != PlayerPrefs.GetFloat("AttackSpeed"))
        {
            Attack_Speed = PlayerPrefs.GetFloat("AttackSpeed");
            ApplySpeed();
        }
    }

    void ApplySpeed()
    {
        // Sets the multiplier on the first three states of group 0 in both the Idle and Movement
        // use states, so each group needs at least three states.
        for (int i = 0; i < 3; i++)
        {
            Fist_Obj.UseStates.Idle.Groups[0].m_States[i].m_SpeedMultiplier = Attack_Speed;
            Fist_Obj.UseStates.Movement.Groups[0].m_States[i].m_SpeedMultiplier = Attack_Speed;
        }
    }
}
