/*
 * Two login kinds; a default-initialised LoginType value is Windows.
 */
namespace SydeVel.Security
{
    public enum LoginType { Windows, SydeVel};
}
