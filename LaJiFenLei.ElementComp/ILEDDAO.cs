/*
 * Declares storage for LED devices and their content, each operation on a DbConnection the caller
 * supplies. The lookups form a tree: GetLEDRoot takes a root id, GetLEDLeafList takes a root id,
 * GetLEDObjList takes a leaf id, and GetLEDObjAddTextList takes an obj id. Add has seven
 * overloads, chosen by the argument's type, plus one taking a group id. Devices are found by id,
 * by MAC, or by group and keywords. Send records hold the latest send per MAC or LED id, with a
 * state update keyed by MAC.
 */
using System;
using System.Collections.Generic;
using LaJiFenLei.LED;

namespace LaJiFenLei
{
    public interface ILEDDAO
    {
        /// <summary>
        /// These overloads share one name, so the argument's compile-time type decides which table
        /// the record goes to.
        /// </summary>
        string Add(Led_leafInfo leaf, System.Data.Common.DbConnection conn);

        string Add(Led_obj_addtextInfo addText, System.Data.Common.DbConnection conn);

        string Add(Led_objInfo obj, System.Data.Common.DbConnection conn);

        string Add(Led_rootInfo root, System.Data.Common.DbConnection conn);

        string Add(Led_sendInfo send, System.Data.Common.DbConnection conn);

        string Add(LedInfo led, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a group id as a string along with the device.
        /// </summary>
        string Add(LedInfo led, string groupId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a list of group ids for the device given as p, and returns a bool.
        /// </summary>
        bool AllocateGroupToLED(String p, List<string> groupIdList, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes one LedInfo and returns a bool.
        /// </summary>
        bool ApplyAllLed(LedInfo led, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Deletes several devices in one call from a list of ids.
        /// </summary>
        bool DeleteLEDById(List<string> idList, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Takes a group id and a keyword string together.
        /// </summary>
        List<LedInfo> FindLedByGroupIdAndKeywords(string groupId, string keywords, System.Data.Common.DbConnection conn);

        List<LedInfo> GetAllLEDList(System.Data.Common.DbConnection conn);

        /// <summary>
        /// Keyed by MAC address. The next method returns the same kind of record keyed by LED id.
        /// </summary>
        Led_sendInfo GetLastLEDSend(string mac, System.Data.Common.DbConnection conn);

        Led_sendInfo GetLastLEDSendByLedId(string ledId, System.Data.Common.DbConnection conn);

        LedInfo GetLEDById(string id, System.Data.Common.DbConnection conn);

        LedInfo GetLEDByMac(string mac, System.Data.Common.DbConnection conn);

        List<Led_leafInfo> GetLEDLeafList(string rootId, System.Data.Common.DbConnection conn);

        List<Led_obj_addtextInfo> GetLEDObjAddTextList(string objId, System.Data.Common.DbConnection conn);

        List<Led_objInfo> GetLEDObjList(string leafId, System.Data.Common.DbConnection conn);

        Led_rootInfo GetLEDRoot(string rootId, System.Data.Common.DbConnection conn);

        /// <summary>
        /// Returns a string, unlike the bool returned by Modify in the other interfaces here.
        /// </summary>
        string Modify(LedInfo led, System.Data.Common.DbConnection conn);

        /// <summary>
        /// The send state is an int and is set by MAC, not by send id.
        /// </summary>
        bool UpdateLEDSendState(string mac, int state, System.Data.Common.DbConnection conn);
    }
}
