namespace ObroVik.MSO
{
}
