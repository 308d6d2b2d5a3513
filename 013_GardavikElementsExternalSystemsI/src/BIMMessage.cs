using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// Class that gives information about the message behind an item.  
    /// Some code can either be returned to the user or to the log file depending on its content.
    /// Contains the
    /// - severity
    /// - id of the message :  for instance BIM102
    /// - Message for logging in for instance CAPER or other or to log file
    /// - a string for external logging that can be read by for instance COMBI
    /// </summary>
	[Serializable]
	public class BIMMessage
	{
	    /// <summary>
	    /// Default for a new message is Error, the zero value.
	    /// </summary>
	    public enum LevelTypes
		{
			Error = 0,
			Warning = 1,
			Information = 2
		}

		///<summary>
		/// Unique identification for the messages that can handeled by generic modeller
		/// BIM000	to BIM99	: verbal session like messages (name, license)
		/// BIM100	to BIM199	: reading of model (connection to geometria)
		/// BIM200	to BIM299	: reading of model (connection to appWizard)
		/// BIM300	to BIM399	: reading of model (set up messages, indicative for severity)
		/// BIM800	to BIM899	: unknown errors
		///</summary>
	    public enum IdString
		{
			/// <summary>
			/// Members are numbered by position, not by their names: BIM305 is 23. Adding a member
			/// shifts every later value, which breaks stored or serialized numbers.
			/// </summary>
			BIM000  ,
			BIM001  ,
			BIM002  ,
			BIM003  ,
			BIM004  ,
			/// <summary>
			/// The ...Max members close each range, so a code lies in a range when it is above the
			/// range start and below its Max.
			/// </summary>
			BIM000Max,
			BIM100  ,
			BIM101  ,
			BIM102  ,
			BIM103  ,
			BIM104  ,
			BIM105  ,
			BIM106  ,
			BIM107  ,
			BIM108  , 
			BIM100Max  ,
			BIM200  ,
			BIM201  ,
			BIM202  ,
			BIM203  ,
			BIM204  ,
			BIM200Max  ,
			BIM300  ,
            BIM305  , 
			BIM300Max  ,
		}

        ///<summary>
        ///Level of severity of the message
        ///</summary>
        public LevelTypes Level { get; set; }
        /// <summary>
        /// Nothing checks that Id falls in a range matching Level.
        /// </summary>
        public IdString Id { get; set; }
        public string Message { get; set; }

	    /// <summary>
	    /// Most error worthy messages will relate to particular objects in the model.  These messages can be highlighted in the geometria model if the ids are provided.
	    /// </summary>
	    public List<Int64> RelevantObjectIds { get; set; }

		/// <summary>
		/// Most error worthy messages will relate to particular spaces in the model.  These messages can be highlighted in the geometria model if the ids are provided.
		/// </summary>
		public List<Int64> RelevantSpaceIds { get; set; }

        /// <summary>Names of properties.</summary>
        public static class PropertyNames
        {
            /// <summary>Level property name.</summary>
            public static readonly string Level = PropertyNameRetriever<BIMMessage>.GetPropertyName(i => i.Level);

            /// <summary>Id property name.</summary>
            public static readonly string Id = PropertyNameRetriever<BIMMessage>.GetPropertyName(i => i.Id);

            /// <summary>Message property name.</summary>
            public static readonly string Message = PropertyNameRetriever<BIMMessage>.GetPropertyName(i => i.Message);

            /// <summary>RelevantObjectIds property name.</summary>
            public static readonly string RelevantObjectIds = PropertyNameRetriever<BIMMessage>.GetPropertyName(i => i.RelevantObjectIds);

			/// <summary>RelevantSpaceIds property name.</summary>
			public static readonly string RelevantSpaceIds = PropertyNameRetriever<BIMMessage>.GetPropertyName(i => i.RelevantSpaceIds);
        }
	}
}
