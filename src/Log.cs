/*
 * One log entry of a collection run; AppSession.Logs holds them. Nothing reads its members here.
 */
namespace Obsalin.ElvoTor
{
    public class Log
    {
    }
}
