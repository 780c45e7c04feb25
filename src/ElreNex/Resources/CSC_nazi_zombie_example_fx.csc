// Client effects placed with CreateFX
main()
{
}
