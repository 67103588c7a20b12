/*
 * Base for skill slots; InitGeneralSkillPrefab does nothing unless overridden.
 */
using Civil.Const;
using UnityEngine;

public class MainUISkillInterface : WindowControl
{
    public virtual void InitGeneralSkillPrefab(GeneralSkillDataVO vo, bool IsOpen = false, bool state = false) { }
}
