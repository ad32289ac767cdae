/*
 * Numbers eight languages from zero upward, plus two negative special codes.
 */
namespace aldenor.Language
{
    public enum eAldenorLanguage
    {
        inv = -2,
        DEFAULT = -1,
        DE = 0,
        EN = 1,
        IT = 2,
        FR = 3,
        ES = 4,
        PL = 5,
        CZ = 6,
        RU = 7
    }
}
