/*
 * Two role kinds; a default-initialised RoleType value is ApplicationRole.
 */
namespace SydeVel.Security
{
    public enum RoleType { ApplicationRole, CatalogRole };
}
