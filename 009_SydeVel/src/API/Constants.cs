using System;

namespace SydeVel.API
{
    /// <summary>
    /// Members take implicit values in declaration order, so ImpactAnalysis is 0 and Document is 2;
    /// reordering them changes those numbers.
    /// </summary>
    public enum SearchMode { ImpactAnalysis, Keyword, Document };

    // Used for repository queries
    public enum ObjectsQueryMode
    {
        // Object rows exist for this and every previous
        // snapshots. For example, if you perform a metadata
        // scan on repository A , and then one additional 
        // metadata scan a week later on the same repository, 
        // two (2) sets of all object rows will be created, 
        // one for each metadata scan. In this scenario, the 
        // "current" view contains both sets of object rows. 
        CurrentView = 1,

        // Historical view represents exactly one snapshot 
        // of rows. For example, if you want to see what 
        // a repository looked like a month ago, and you 
        // performed metadata scans every day for three (3) 
        // months, one of those metadata scans would have been
        // performed about a month ago (this is from the perspective of 
        // 30/60/90 days ago). This metadata scan would have
        // one set of object rows.
        HistoricalView = 2,

        /// <summary>
        /// Values here are explicit and start at 1, so default(ObjectsQueryMode) is 0 and matches
        /// no member.
        /// </summary>
        ChangeHistory = 3,

        // This is the internal editing mode - all objects are returned 
        // regardless of what you may have selected on the catalog side
        // This is slow - if you use this, keep the selection area as small 
        // as possible
        RealTimeLookup = 4
    };

    
    
}
