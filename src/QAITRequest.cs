/*
 * Bundles the calling module, connection profile, schema, lab module ID, action, bind variables
 * and untyped request data into one struct, with ReqDataType naming the kind of RequestData.
 */
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;

namespace Quest.Tuning.Oracle.Common
{
    public struct QAITRequest
    {
        public TBaseCommon.ProductModule CallFrom;
        public bool WithReturnHandle; // true if the return handle is available
        public ConnectionProfile OraProfile; 
        public string SetSchema;
        public String LabModuleID;
        public QAITRequestDataType ReqDataType;
        /// <summary>
        /// Typed as Object, so the field alone does not fix what it holds.
        /// </summary>
        public Object RequestData;
        public QAITAction Action;
        public String BindVarsXML;
    }
}
