/*
 * Defines a SOAP client for the vehicle inventory service and the two message types it sends,
 * built on the .NET SoapHttpClientProtocol and XmlSerializer. ServiceFacade sets the proxy's Url
 * and then calls ManageReadyline or ManageInventory synchronously with a ReadylineMessage or an
 * InventoryMessage. The Begin/End pairs make the same calls asynchronously through the base class.
 * Serialization attributes set each element's namespace, decide whether null values go out as nil
 * elements, and decide whether value-type fields are written at all.
 */
namespace WMVehicleInventoryServiceFacade.VehicleInventoryService {
    
    
    /// <summary>
    /// SoapHttpClientProtocol reads this binding attribute and the per-method attributes below to
    /// build each request envelope.
    /// </summary>
    [System.Web.Services.WebServiceBinding(Name="BasicHttpBinding_IVehicleInventoryService", Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehicleInventoryService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The address set here is only a default. Url can be changed before each call, and
        /// ServiceFacade does so on every pass.
        /// </summary>
        public VehicleInventoryService()
        {
            this.Url = "http://inventory-dev.example:9040/VehicleInventoryService/Vehicl" +
                "eInventoryService.svc";
        }

        /// <summary>
        /// Document/literal, wrapped: the request body is one element named after the operation,
        /// with the message as its child. The first attribute argument is the SOAPAction header
        /// value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IVehicleInventoryService/ManageReadyline", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ManageReadyline([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ReadylineMessage readylineMessage) {
            // Invoke blocks until the response arrives and throws for SOAP faults and transport
            // failures. The operation returns no value.
            this.Invoke("ManageReadyline", new object[] {
                        readylineMessage});
        }
        
        /// <summary>
        /// Starts the same call without blocking. The callback runs when the call completes, and
        /// EndManageReadyline must then be called with the returned IAsyncResult to finish it.
        /// </summary>
        public System.IAsyncResult BeginManageReadyline(ReadylineMessage readylineMessage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ManageReadyline", new object[] {
                        readylineMessage}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and rethrows any failure it met.
        /// </summary>
        public void EndManageReadyline(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Follows the same wrapping and SOAPAction rules as ManageReadyline, but for inventory
        /// messages.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IVehicleInventoryService/ManageInventory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ManageInventory([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] InventoryMessage inventoryMessage) {
            // Blocks like ManageReadyline. ServiceFacade's retry loop depends on a failed call
            // throwing here so that it can requeue the request.
            this.Invoke("ManageInventory", new object[] {
                        inventoryMessage});
        }
        
        /// <summary>
        /// Asynchronous form of ManageInventory; it must be finished with EndManageInventory.
        /// </summary>
        public System.IAsyncResult BeginManageInventory(InventoryMessage inventoryMessage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ManageInventory", new object[] {
                        inventoryMessage}, callback, asyncState);
        }
        
        public void EndManageInventory(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }

    /// <summary>
    /// Carries one ready-line change. The XmlType namespace places its elements in the namespace of
    /// the service's data contract.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Zaltevex.Fildo.Service.VehicleInventory.Mess" +
        "ages")]
    public class ReadylineMessage {
        
        private string sourceIdField;
        
        private string operationField;
        
        private string mvaNumberField;
        
        private string registrationNumberField;
        
        private string fuelField;
        
        /// <summary>
        /// A value type cannot be nil, so Mileage is paired with a Specified flag that decides
        /// whether it is written.
        /// </summary>
        private int mileageField;

        private bool mileageFieldSpecified;

        private string bayNumberField;

        private bool smokingAllowedField;

        private bool smokingAllowedFieldSpecified;

        private string stationIdField;

        private string agentIdField;

        /// <summary>
        /// IsNullable=true makes a null string appear as an element flagged xsi:nil instead of
        /// being left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SourceId {
            get {
                return this.sourceIdField;
            }
            set {
                this.sourceIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string MvaNumber {
            get {
                return this.mvaNumberField;
            }
            set {
                this.mvaNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RegistrationNumber {
            get {
                return this.registrationNumberField;
            }
            set {
                this.registrationNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Fuel {
            get {
                return this.fuelField;
            }
            set {
                this.fuelField = value;
            }
        }

        /// <summary>
        /// Written only when MileageSpecified is true; otherwise no Mileage element is sent, even
        /// for a non-zero value.
        /// </summary>
        public int Mileage {
            get {
                return this.mileageField;
            }
            set {
                this.mileageField = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. The serializer still reads it by its
        /// propertyName plus Specified naming pattern.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MileageSpecified {
            get {
                return this.mileageFieldSpecified;
            }
            set {
                this.mileageFieldSpecified = value;
            }
        }

        /// <summary>
        /// ServiceFacade puts the bay and the ready line together into this single string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BayNumber {
            get {
                return this.bayNumberField;
            }
            set {
                this.bayNumberField = value;
            }
        }

        /// <summary>
        /// Like Mileage, it is written only when SmokingAllowedSpecified is true, so without the
        /// flag neither true nor false is sent.
        /// </summary>
        public bool SmokingAllowed {
            get {
                return this.smokingAllowedField;
            }
            set {
                this.smokingAllowedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SmokingAllowedSpecified {
            get {
                return this.smokingAllowedFieldSpecified;
            }
            set {
                this.smokingAllowedFieldSpecified = value;
            }
        }

        /// <summary>
        /// Filled from ServiceFacade.Location, which goes out as nil if it was never set.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StationId {
            get {
                return this.stationIdField;
            }
            set {
                this.stationIdField = value;
            }
        }

        /// <summary>
        /// ServiceFacade never leaves this null, because it maps null and empty agent IDs to an
        /// empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentId {
            get {
                return this.agentIdField;
            }
            set {
                this.agentIdField = value;
            }
        }
    }

    /// <summary>
    /// Carries several MVAs in one inventory call, in the same namespace as ReadylineMessage.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Zaltevex.Fildo.Service.VehicleInventory.Mess" +
        "ages")]
    public class InventoryMessage {
        
        private string sourceIdField;
        
        private string operationField;
        
        private System.DateTime inventoryDateField;
        
        private string[] mvaNumberField;
        
        private string stationIdField;
        
        private string inventoryStationIdField;
        
        private string agentIdField;
        
        private string pinField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SourceId {
            get {
                return this.sourceIdField;
            }
            set {
                this.sourceIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }

        /// <summary>
        /// It has neither a Specified flag nor IsNullable, so the element is always written. A
        /// request that was never given a date sends the DateTime default.
        /// </summary>
        public System.DateTime InventoryDate {
            get {
                return this.inventoryDateField;
            }
            set {
                this.inventoryDateField = value;
            }
        }

        /// <summary>
        /// Serialized as a wrapper element holding one string item per MVA, with the items in the
        /// arrays serialization namespace. A null array becomes a nil wrapper, and an empty array
        /// an empty wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public string[] MvaNumber {
            get {
                return this.mvaNumberField;
            }
            set {
                this.mvaNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string StationId {
            get {
                return this.stationIdField;
            }
            set {
                this.stationIdField = value;
            }
        }

        /// <summary>
        /// ServiceFacade sets this and StationId to the same Location value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string InventoryStationId {
            get {
                return this.inventoryStationIdField;
            }
            set {
                this.inventoryStationIdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string AgentId {
            get {
                return this.agentIdField;
            }
            set {
                this.agentIdField = value;
            }
        }

        /// <summary>
        /// As with AgentId, ServiceFacade replaces a null or empty PIN with an empty string before
        /// sending.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
    }
}
