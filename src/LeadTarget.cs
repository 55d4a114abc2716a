/*
 * One target of a collection run; AppSession.Targets holds them. Nothing reads its members here.
 */
namespace Obsalin.ElvoTor
{
    public class LeadTarget
    {
    }
}
