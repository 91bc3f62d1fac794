/*
 * A right entity that groups three permission sections, each behind a plain get/set property with
 * no checks or side effects.
 */
namespace SeldeNor.Entity.UserAndGroup
{
    public class Right: BaseObject
    {
        /// <summary>
        /// Each section starts as the default of its type until a caller assigns it, and the
        /// parameterless constructor leaves all three that way.
        /// </summary>
        private RightSysSynoRix sysSynoRix = default(RightSysSynoRix);

        private RigthSysManage sysManage = default(RigthSysManage);

        private RigthSysWorkFlow workFlow = default(RigthSysWorkFlow);
    
        public Right()
        {
        }
    
        /// <summary>
        /// Stores the id in the inherited sID field and leaves the sections at their defaults.
        /// </summary>
        public Right(string id)
        {
            sID = id;
        }
    
        public RightSysSynoRix SysSynoRix
        {
            get
            {
                return sysSynoRix;
            }
            set
            {
                sysSynoRix = value;
            }
        }
    
        public RigthSysManage SysManage
        {
            get
            {
                return sysManage;
            }
            set
            {
                sysManage = value;
            }
        }
    
        public RigthSysWorkFlow WorkFlow
        {
            get
            {
                return workFlow;
            }
            set
            {
                workFlow = value;
            }
        }
    }

}
