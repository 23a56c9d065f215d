// Stands in for the ZalvirixLib and NotifyTooltip libraries, which the app names only in using lines.
namespace ZalvirixLib
{
}

namespace NotifyTooltip
{
}
