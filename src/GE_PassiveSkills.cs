/// <summary>
/// Declares one empty subclass of GE_BasePassiveSkill for each passive skill. None of them adds
/// fields or methods, so each instance carries only the inherited skillName, and its runtime type
/// is what tells skills apart. Numbered pairs such as AdvancedRocketry1 and AdvancedRocketry2 are
/// two separate, unrelated classes here.
/// </summary>
public class GE_PassiveSkill_ThickSkin : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FieldMedic : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FrontLine : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_PointBlank : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Vengeance : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_BombWhisperer : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Fireproof : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Unstable : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_NowhereToRun : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_AdvancedRocketry1 : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_AdvancedRocketry2 : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_IncendiaryGibs : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_AntiAir : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_HQGuideAssist : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_GotBack : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Mechanic : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Autoshield : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_RepairRange : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_SurgeArrest : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_MGAdept : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_UltraMechanic : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Deadshot : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_PistolGenius : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Sneak : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_AdvancedRunner : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Backstab : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Blackhat : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Ouroboros : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Sabotage : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_CurrentMaster : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_BulletVest : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_ShockVest : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FlameVest : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FieldProfessor : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_AutoClone : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_Endurance : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_EnergyAdept : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FarSight : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_FireAdept : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_ImpactAdept : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_QuickFoot : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_RapidHealing : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_ReloadAdept : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_SharpShooter : GE_BasePassiveSkill {
}

public class GE_PassiveSkill_HQDefender : GE_BasePassiveSkill {
}
