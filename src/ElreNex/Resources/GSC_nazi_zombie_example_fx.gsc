// Effects placed with CreateFX
main()
{
}
