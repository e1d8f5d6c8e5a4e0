/// <summary>
/// Declares one empty subclass of GE_BaseActiveAbility for each active ability. None of them adds
/// fields or methods, so every instance carries only the inherited skillName. The runtime type is
/// therefore the only thing that tells one ability from another, for example through an is or
/// typeof check. Adding an ability needs only another empty subclass here.
/// </summary>
public class GE_ActiveAbility_ShockWave : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Berserk : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Rebounder : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_HealWave : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_BerserkWave : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Deathpocalypse : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Electrobomb : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Firebomb : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Fragbomb : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Jetpack : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_SuperStrike : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_RocketHell : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_DefenderMine : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_InstaRepair : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_RepairWave : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_ShieldDeploy : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_ShieldWave : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Ultratower : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_SatCannon : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_AirSupport : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_InvisibilityCloak : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_AutoMark : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_MarkEnemy : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_CloakingField : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_CripplingBlast : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_DisruptionField : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Ruin : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Landmine : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Firemine : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_AntiRealityBlast : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_BadPotion : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_Clone : GE_BaseActiveAbility {
}

public class GE_ActiveAbility_QuantumField : GE_BaseActiveAbility {
}
