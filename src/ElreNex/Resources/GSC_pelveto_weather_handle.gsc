// Weather effect of the map
init()
{
	level._effect["pelveto_weather"] = loadfx( "PELVETO_SCRIPTPLACER_WEATHER_EFX" );
}

think()
{
	for(;;)
	{
		playfx( level._effect["pelveto_weather"], (0, 0, 0) );
		wait 1;
	}
}
