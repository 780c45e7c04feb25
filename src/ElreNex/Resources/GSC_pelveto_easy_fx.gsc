// Easy FX
fx_setup()
{
	level._effect["easy_fire"] = loadfx( "env/fire/fx_fire_brush_smolder_sm" );
}

fx_start()
{
	playfx( level._effect["easy_fire"], (0, 0, 0) );
}
