// PELVETO mod options chosen for this map
settings()
{
	level.pelveto_objectives = PELVETO_SCRIPTPLACER_UGXMOD_OBJECTIVES;
	level.pelveto_boss = PELVETO_SCRIPTPLACER_UGXMOD_BOSS;
	level.pelveto_timed = PELVETO_SCRIPTPLACER_UGXMOD_TIMED;
	level.pelveto_vision = "PELVETO_SCRIPTPLACER_UGXMOD_VISION";
}
