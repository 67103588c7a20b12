// Placeholders for the screens that WindowResId names whose first-commit files are not in the build yet
// (each comes in with its own system). A type of the global namespace wins over one that a using brings
// in, so a placeholder steps aside by itself as soon as its real screen joins the build; drop its line then.
global using PendingScreens;

namespace PendingScreens
{
}
