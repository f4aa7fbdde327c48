/*
 * Internal contract for components that can save their current layout and later restore it.
 */
namespace tppcli
{
internal interface ISaveRestoreLayoutSupport
{
void SaveLayout();
void RestoreLayout();
}
}
