/*
 * Abstract hook through which IDDEOBase reads, adds to and removes from named joins; an entity
 * whose DataContext is not one of these gets null or no change.
 */
using dradetec.foundation;

namespace dradetec.eof
{
    public abstract class DRADETECDataContext
    {
        public abstract DRADETECArray joinWithName_forObject_(string joinName, IDDEOBase receiver);
        public abstract void insertObjects_toJoinWithName_forObject_(DRADETECArray objects, string joinName, IDDEOBase receiver);
        public abstract void removeObjects_fromJoinWithName_forObject_(DRADETECArray objects, string joinName, IDDEOBase receiver);
    }
}
