/*
 * Ranks how often a tuning value needs adjusting, from must to never.
 */
namespace globalelements
{
    public enum tuning_levelEnum
    {
        must_tune,
        often_tune,
        rarely_tune,
        never_tune
    }
}
