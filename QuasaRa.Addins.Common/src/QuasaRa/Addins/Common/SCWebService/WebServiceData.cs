// The data classes of the QuasaRa web service: what SCWebService sends and receives. The QuasaRa
// service stand-in (stubs/QuasaRaService) compiles this same file, so client and server agree on
// the XML. Only the members that the add-ins read or write are declared.
namespace QuasaRa.Addins.Common.SCWebService
{
	using System;

	/// <remarks/>
	[Serializable]
	public class WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_User : WS_DataElement
	{
		public int Id;
		public int OrganizationId;
		public string FirstName;
		public string LastName;
		public string OrganizationName;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Mail : WS_DataElement
	{
		public int ORGANIZATION_ID;
		public int OWNER_ID;
		public int RELATED_ENTITY_TYPE_ID;
		public int RELATED_ENTITY_ID;
		public int RECIPIENT_ENTITY_TYPE_ID;
		public int EMAIL_TYPE_ID;
		public int TEMPLATE_ID;
		public int SENT_BY_USER_ID;
		public int ENTERED_BY_USER_ID;
		public int MODIFIED_BY_USER_ID;
		public string SUBJECT;
		public string BODY;
		public string SENT_FROM;
		public string SENT_DATE;
		public string TO_RECIPIENTS_XML_STRING;
		public string CC_RECIPIENTS_XML_STRING;
		public string BCC_RECIPIENTS_XML_STRING;
		public string EMAIL_ATTACHMENTS_XML_STRING;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Task : WS_DataElement
	{
		public int OwnerId;
		public int OrganizationId;
		public int RelatedContactId;
		public int RelatedEntityTypeId;
		public int RelatedEntityId;
		public int EnteredById;
		public int ModifiedById;
		public int StatusId;
		public int PriorityId;
		public int PercentComplete;
		public int Private;
		public int LabelId;
		public string Assignees;
		public string OutlookId;
		public string Subject;
		public string DueDate;
		public string Comments;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Contact : WS_DataElement
	{
		public int OWNER_ID;
		public int ORGANIZATION_ID;
		public int ENTERED_BY_USER_ID;
		public int MODIFIED_BY_USER_ID;
		public int ACCOUNT_ID;
		public int HONORIFIC_ID;
		public int CONTACT_TYPE_ID;
		public int LEAD_SOURCE_ID;
		public int INFLUENCE_ID;
		public int PERCEPTION_ID;
		public int IS_ACTIVE;
		public int IS_PRIVATE;
		public int IS_KEY_CONTACT;
		public int IS_EMAIL_OPT_OUT;
		public string FIRST_NAME;
		public string MIDDLE_NAME;
		public string LAST_NAME;
		public string SUFFIX_NAME;
		public string JOB_TITLE;
		public string DEPARTMENT;
		public string SHORT_NAME;
		public string ASSISTANT_NAME;
		public string ASSISTANT_PHONE;
		public string ASSISTANT_FAX;
		public string ASSISTANT_EMAIL_ADDRESS;
		public string ASSISTANT_IM_ADDRESS;
		public string DESCRIPTION;
		public string PRIMARY_ADDRESS;
		public string PRIMARY_CITY;
		public string PRIMARY_STATE;
		public string PRIMARY_POSTAL_CODE;
		public string PRIMARY_COUNTRY;
		public string PRIMARY_PHONE_NUMBER;
		public string PRIMARY_FAX_NUMBER;
		public string WORK_EMAIL;
		public string HOME_ADDRESS;
		public string HOME_CITY;
		public string HOME_STATE;
		public string HOME_POSTAL_CODE;
		public string HOME_COUNTRY;
		public string HOME_PHONE_NUMBER;
		public string HOME_FAX_NUMBER;
		public string HOME_EMAIL;
		public string MOBILE_PHONE;
		public string OTHER_PHONE;
		public string IM_ADDRESS;
		public string SPOUSE_NAME;
		public string ANNIVERSARY_DATE;
		public string BIRTH_DATE;
		public string OUTLOOK_CONTACT_ID;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Opportunity : WS_DataElement
	{
		public int Opportunity_Id;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Order : WS_DataElement
	{
		public int ORDER_ID;
	}

	/// <remarks/>
	[Serializable]
	public class WS_Opp_Line_Item : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Order_Line_Item : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Account : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Project : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Organization : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_User_Merge : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Event : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Document : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class WS_Host : WS_DataElement
	{
	}

	/// <remarks/>
	[Serializable]
	public class OutlookTask
	{
	}

	/// <remarks/>
	[Serializable]
	public class OutlookEvent
	{
	}

	/// <remarks/>
	[Serializable]
	public class OutlookContact
	{
	}
}
