// Client script of PELVETO_SCRIPTPLACER_MAPNAME
main()
{
	clientscripts\createfx\PELVETO_SCRIPTPLACER_MAPNAME_fx::main();
	thread clientscripts\PELVETO_SCRIPTPLACER_MAPNAME_amb::main();
}
