// Ambient sound client script
main()
{
}
