namespace FAPLibrarian.Utilities
{
}
