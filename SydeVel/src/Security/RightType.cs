namespace SydeVel.Security
{
    /// <summary>
    /// Four right kinds; a default-initialised RightType value is ApplicationRight.
    /// </summary>
    public enum RightType { ApplicationRight, CatalogRight, ArtifactRight, ObjectTypeRight };
}
