// Stand-in for the ArabicSupport plug-in (not available here): imported by the game, nothing of it is called.
namespace ArabicSupport
{
}
