/*
 * Declares an internal class CMediaData that has no members.
 */
namespace ElteRio.Data
{
    class CMediaData
    {
    }
}
