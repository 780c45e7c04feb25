settings()
{
}
