// Art settings
main()
{
	VisionSetNaked( "PELVETO_SCRIPTPLACER_UGXMOD_VISION", 0 );
}
