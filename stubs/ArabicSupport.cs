// Stand-in for the Arabic Support plug-in: the scripts only name its namespace in a using line.
namespace ArabicSupport
{
}
