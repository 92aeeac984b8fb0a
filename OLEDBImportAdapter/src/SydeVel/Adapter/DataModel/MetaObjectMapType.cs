namespace SydeVel.Adapter.DataModel {
    /// <summary>
    /// What a mapped column feeds: the object's name, description, comment or body, a property,
    /// or (ObjectType) the object type name itself.
    /// </summary>
    public enum MetaObjectMapType {
        Name,
        Description,
        Comment,
        Body,
        ObjectType,
        Property
    }
}
