using System.Xml.Serialization;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace QuasaRa.Addins.Common.SCWebService
{
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum SCPrivileges {
            
	  /// <remarks/>
	  DEFAULT_PRIVILEGE,
            
	  /// <remarks/>
	  SELECT_ACCOUNTS,
            
	  /// <remarks/>
	  INSERT_ACCOUNTS,
            
	  /// <remarks/>
	  UPDATE_ACCOUNTS,


	  /// <remarks/>
	  ASSIGN_ACCOUNTS,
            
	  /// <remarks/>
	  DELETE_ACCOUNTS,
            
	  /// <remarks/>
	  LIST_ACCOUNTS,
            
	  /// <remarks/>
	  REPORT_ACCOUNTS,
            
	  /// <remarks/>
	  EXPORT_ACCOUNTS,
            
	  /// <remarks/>
	  SELECT_CONTACTS,
            
	  /// <remarks/>
	  INSERT_CONTACTS,
            
	  /// <remarks/>
	  UPDATE_CONTACTS,
            
	  /// <remarks/>
	  ASSIGN_CONTACTS,
            
	  /// <remarks/>
	  DELETE_CONTACTS,
            
	  /// <remarks/>
	  LIST_CONTACTS,
            
	  /// <remarks/>
	  REPORT_CONTACTS,
            
	  /// <remarks/>
	  EXPORT_CONTACTS,
            
	  /// <remarks/>
	  SELECT_TASKS,
            
	  /// <remarks/>
	  INSERT_TASKS,
            
	  /// <remarks/>
	  UPDATE_TASKS,
            
	  /// <remarks/>
	  ASSIGN_TASKS,
            
	  /// <remarks/>
	  DELETE_TASKS,
            
	  /// <remarks/>
	  LIST_TASKS,
            
	  /// <remarks/>
	  SELECT_EVENTS,
            
	  /// <remarks/>
	  INSERT_EVENTS,
            
	  /// <remarks/>
	  UPDATE_EVENTS,
            
	  /// <remarks/>
	  ASSIGN_EVENTS,
            
	  /// <remarks/>
	  DELETE_EVENTS,
            
	  /// <remarks/>
	  LIST_EVENTS,
            
	  /// <remarks/>
	  SELECT_NOTES,
            
	  /// <remarks/>
	  INSERT_NOTES,
            
	  /// <remarks/>
	  UPDATE_NOTES,
            
	  /// <remarks/>
	  ASSIGN_NOTES,
            
	  /// <remarks/>
	  DELETE_NOTES,
            
	  /// <remarks/>
	  LIST_NOTES,
            
	  /// <remarks/>
	  SELECT_DOCUMENTS,
            
	  /// <remarks/>
	  INSERT_DOCUMENTS,
            
	  /// <remarks/>
	  UPDATE_DOCUMENTS,
            
	  /// <remarks/>
	  ASSIGN_DOCUMENTS,
            
	  /// <remarks/>
	  DELETE_DOCUMENTS,
            
	  /// <remarks/>
	  SELECT_PROJECTS,
            
	  /// <remarks/>
	  INSERT_PROJECTS,
            
	  /// <remarks/>
	  UPDATE_PROJECTS,
            
	  /// <remarks/>
	  ASSIGN_PROJECTS,
            
	  /// <remarks/>
	  DELETE_PROJECTS,
            
	  /// <remarks/>
	  LIST_PROJECTS,
            
	  /// <remarks/>
	  REPORT_PROJECTS,
            
	  /// <remarks/>
	  EXPORT_PROJECTS,
            
	  /// <remarks/>
	  SELECT_OPPORTUNITIES,
            
	  /// <remarks/>
	  INSERT_OPPORTUNITIES,
            
	  /// <remarks/>
	  UPDATE_OPPORTUNITIES,
            
	  /// <remarks/>
	  ASSIGN_OPPORTUNITIES,
            
	  /// <remarks/>
	  DELETE_OPPORTUNITIES,
            
	  /// <remarks/>
	  LIST_OPPORTUNITIES,
            
	  /// <remarks/>
	  REPORT_OPPORTUNITIES,
            
	  /// <remarks/>
	  EXPORT_OPPORTUNITIES,
            
	  /// <remarks/>
	  SELECT_ORDERS,
            
	  /// <remarks/>
	  INSERT_ORDERS,
            
	  /// <remarks/>
	  UPDATE_ORDERS,
            
	  /// <remarks/>
	  ASSIGN_ORDERS,
            
	  /// <remarks/>
	  DELETE_ORDERS,
            
	  /// <remarks/>
	  LIST_ORDERS,
            
	  /// <remarks/>
	  REPORT_ORDERS,
            
	  /// <remarks/>
	  EXPORT_ORDERS,
            
	  /// <remarks/>
	  SELECT_ORDER_COMMISSION_SPLITS,
            
	  /// <remarks/>
	  INSERT_ORDER_COMMISSION_SPLITS,
            
	  /// <remarks/>
	  UPDATE_ORDER_COMMISSION_SPLITS,
            
	  /// <remarks/>
	  ASSIGN_ORDER_COMMISSION_SPLITS,
            
	  /// <remarks/>
	  DELETE_ORDER_COMMISSION_SPLITS,
            
	  /// <remarks/>
	  SELECT_ORDER_TRANSACTIONS,
            
	  /// <remarks/>
	  INSERT_ORDER_TRANSACTIONS,
            
	  /// <remarks/>
	  UPDATE_ORDER_TRANSACTIONS,
            
	  /// <remarks/>
	  DELETE_ORDER_TRANSACTIONS,
            
	  /// <remarks/>
	  SELECT_VENDORS,
            
	  /// <remarks/>
	  INSERT_VENDORS,
            
	  /// <remarks/>
	  UPDATE_VENDORS,
            
	  /// <remarks/>
	  DELETE_VENDORS,
            
	  /// <remarks/>
	  LIST_VENDORS,
            
	  /// <remarks/>
	  EXPORT_VENDORS,
            
	  /// <remarks/>
	  SELECT_PRODUCT_LINES,
            
	  /// <remarks/>
	  INSERT_PRODUCT_LINES,
            
	  /// <remarks/>
	  UPDATE_PRODUCT_LINES,
            
	  /// <remarks/>
	  DELETE_PRODUCT_LINES,
            
	  /// <remarks/>
	  LIST_PRODUCT_LINES,
            
	  /// <remarks/>
	  EXPORT_PRODUCT_LINES,
            
	  /// <remarks/>
	  SELECT_PRODUCTS,
            
	  /// <remarks/>
	  INSERT_PRODUCTS,
            
	  /// <remarks/>
	  UPDATE_PRODUCTS,
            
	  /// <remarks/>
	  DELETE_PRODUCTS,
            
	  /// <remarks/>
	  LIST_PRODUCTS,
            
	  /// <remarks/>
	  EXPORT_PRODUCTS,
            
	  /// <remarks/>
	  EDIT_ORGANIZATION,
            
	  /// <remarks/>
	  EDIT_USERS,
            
	  /// <remarks/>
	  EDIT_ROLES,
            
	  /// <remarks/>
	  EDIT_LISTS,
            
	  /// <remarks/>
	  IMPORT_ACCOUNTS_CONTACTS,
            
	  /// <remarks/>
	  SELECT_ORDER_PAYMENTS,
            
	  /// <remarks/>
	  INSERT_ORDER_PAYMENTS,
            
	  /// <remarks/>
	  UPDATE_ORDER_PAYMENTS,
            
	  /// <remarks/>
	  DELETE_ORDER_PAYMENTS,
            
	  /// <remarks/>
	  INSERT_EMAILS,
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum OutlookSensitivity {
            
	  /// <remarks/>
	  Confidential,
            
	  /// <remarks/>
	  Normal,
            
	  /// <remarks/>
	  Personal,
            
	  /// <remarks/>
	  Private,
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum OutlookImportance {
            
	  /// <remarks/>
	  Low,
            
	  /// <remarks/>
	  Normal,
            
	  /// <remarks/>
	  High,
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum OutlookRecurrenceType {
            
	  /// <remarks/>
	  Daily,
            
	  /// <remarks/>
	  Monthly,
            
	  /// <remarks/>
	  MonthNth,
            
	  /// <remarks/>
	  Weekly,
            
	  /// <remarks/>
	  Yearly,
            
	  /// <remarks/>
	  YearNth,
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum OutlookStatus {
            
	  /// <remarks/>
	  Complete,
            
	  /// <remarks/>
	  Deferred,
            
	  /// <remarks/>
	  InProgress,
            
	  /// <remarks/>
	  NotStarted,
            
	  /// <remarks/>
	  Waiting,
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.crm-addins.example/WebServices")]
	public enum OutlookBusyStatus {
            
	  /// <remarks/>
	  Busy,
            
	  /// <remarks/>
	  Free,
            
	  /// <remarks/>
	  OutOfOffice,
            
	  /// <remarks/>
	  Tentative,
	}
}
