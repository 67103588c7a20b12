// Placeholders for what the battle files name that other systems bring (result window, city). A type
// of the global namespace wins over one that a using brings in, and a real member over an extension one,
// so each steps aside by itself when the real one joins the build; drop its line then.
global using BattlePending;

namespace BattlePending
{
}
