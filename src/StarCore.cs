namespace DrareMex
{
}
