namespace ica_2_0_0
{
}
