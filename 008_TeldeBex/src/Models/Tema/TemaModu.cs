/*
 * Theme choice with the same Light and Dark members as ThemeMode, declared as a separate type.
 */
namespace TeldeBex.Models.Tema
{
    public enum TemaModu
    {
        Light, Dark
    }
}
