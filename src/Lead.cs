/*
 * One lead that a collection run found; AppSession.Results holds them. Nothing reads its members here.
 */
namespace Obsalin.ElvoTor
{
    public class Lead
    {
    }
}
