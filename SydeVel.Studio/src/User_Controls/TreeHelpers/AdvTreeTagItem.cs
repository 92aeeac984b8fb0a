/*
 * Pairs an arbitrary object with its DomainTypes value and an extra tag object, exposing all three
 * as freely settable properties.
 */
using System;
using SydeVel.MetaModel;

namespace SydeVel.Studio.User_Controls.TreeHelpers
{
class AdvTreeTagItem
    {

    // Build an AdvTree Tag Node Object record

    object _obj;
    DomainTypes _DomainType;
    /// <summary>
    /// The constructor leaves this null, and only the Tag setter ever assigns it.
    /// </summary>
    object _objtag;

    public AdvTreeTagItem(object Artifact, DomainTypes DomainType)
    {
    _DomainType = DomainType;
    _obj = Artifact;
    }

    public object oObject
    {
        get { return _obj; }
        set { _obj = value; }
    }

    public DomainTypes DomainType
    {
        get { return _DomainType; }
        set { _DomainType = value; }
    }

    public object Tag
    {
    get { return _objtag; }
    set { _objtag = value; }
    }
    }
}
