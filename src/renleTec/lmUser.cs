/*
 * User levels, from ordinary user through admin up to super.
 */
namespace renleTec
{
    public enum lmUser
    {
        User,
        Admin,
        Super
    }
}
