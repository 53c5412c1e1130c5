/*
 * Accepts vehicle ready-line and inventory updates, queues them, and sends them one at a time to a
 * SOAP inventory service from a thread-pool worker. The three public operations only wrap their
 * arguments in a ServiceRequest and enqueue it. Two events schedule ProcessQueue: the queue's
 * enqueue event and the availability watcher's report that the network is available. ProcessQueue
 * lets a single worker drain the queue under processQueueLock and builds each outgoing message in
 * ProcessServiceRequest. Failed requests go back into the queue. If a failure happens while the
 * service is unreachable, the pass stops and the watcher is started, so a later availability
 * report resumes processing.
 */
namespace WMVehicleInventoryServiceFacade
{
    using System;
    using System.Threading;
    using VelreNexUtilities;
    using VelreNexUtilities.MultiThreading;
    using WMVehicleInventoryServiceFacade.VehicleInventoryService;
    using ServiceRequestMessages = WMVehicleInventoryServiceFacade.VehicleInventoryService;

    /// <summary>
    /// Calls return as soon as the request is queued, so callers learn nothing about whether or
    /// when it reached the service. Exceptions from the service are raised on the pool thread, not
    /// on the caller's thread.
    /// </summary>
    internal class ServiceFacade : IServiceFacade
    {
        /// <summary>
        /// Checks reachability of the same URL as the proxy. ProcessQueue starts it after a
        /// connection problem and stops it after any other pass, and its availability event is what
        /// restarts processing.
        /// </summary>
        private ServiceAvailabilityWatcher networkStatusWatcher;
        /// <summary>
        /// Shared between the calling threads, which enqueue, and the worker, which dequeues and
        /// puts failures back in. A failed request is enqueued again rather than retried in place.
        /// </summary>
        private ThreadSafeQueue<ServiceRequest> queuedServiceRequests;
        /// <summary>
        /// Lets at most one worker drain the queue at a time. It is taken with TryEnter, so a
        /// second worker gives up instead of waiting.
        /// </summary>
        private readonly object processQueueLock = new object();
        /// <summary>
        /// Set once by the constructor. Every pass assigns it to the proxy, replacing the proxy's
        /// built-in default, and the watcher is built from it too.
        /// </summary>
        private string serviceUrl;

        #region Properties

        /// <summary>
        /// Read when a request is sent, not when it is queued, so a change here also applies to
        /// requests still waiting. It fills the station fields of both message types.
        /// </summary>
        public string Location { get; set; }
        public string Brand { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Both event handlers are attached here, so a request queued through any public method has
        /// a handler ready to schedule processing.
        /// </summary>
        public ServiceFacade(string serviceUrl)
        {
            this.serviceUrl = serviceUrl;

            queuedServiceRequests = new ThreadSafeQueue<ServiceRequest>();
            queuedServiceRequests.ItemEnqueued += QueuedServiceRequests_ItemEnqueued;

            networkStatusWatcher = new ServiceAvailabilityWatcher(serviceUrl);
            networkStatusWatcher.NetworkStatusDetermined += NetworkStatusWatcher_NetworkStatusDetermined;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// bayNumber and readyLine are kept apart on the request and only joined into one string
        /// when the message is built.
        /// </summary>
        public void AddToReadyLine(string mva, string regNumber, string bayNumber, string readyLine, int mileage,
            string fuel, bool smoking, string agentId, string sourceId)
        {
            queuedServiceRequests.Enqueue(new ServiceRequest(
                                            ServiceRequest.ServiceRequestType.AddToReadyLine, 
                                            mva,  
                                            regNumber,
                                            bayNumber,
                                            readyLine,
                                            mileage,
                                            fuel,
                                            smoking,
                                            agentId,
                                            sourceId));
        }

        /// <summary>
        /// Only the identifiers are stored, so the bay, mileage, fuel, smoking and agent fields
        /// stay at their defaults on this request.
        /// </summary>
        public void RemoveFromReadyLine(string mva, string regNumber, string sourceId)
        {
            queuedServiceRequests.Enqueue(new ServiceRequest(
                                            ServiceRequest.ServiceRequestType.RemoveFromReadyLine, 
                                            mva, 
                                            regNumber, 
                                            sourceId));
        }

        /// <summary>
        /// One request covers every MVA in mvaList. Its constructor stamps the inventory date now,
        /// so retries keep the time it was queued.
        /// </summary>
        public void AddToInventory(string[] mvaList, string agentId, string pin, string sourceId)
        {
            queuedServiceRequests.Enqueue(new ServiceRequest(
                                            ServiceRequest.ServiceRequestType.AddToInventory,
                                            mvaList,
                                            agentId,
                                            pin,
                                            sourceId));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only schedules a worker, so the service call happens on a pool thread rather than inside
        /// this handler.
        /// </summary>
        private void QueuedServiceRequests_ItemEnqueued(object sender, EventArgs e)
        {
            StartProcessQueue();
        }

        /// <summary>
        /// Reports that the service is unavailable are ignored; only an available report schedules
        /// a new pass.
        /// </summary>
        private void NetworkStatusWatcher_NetworkStatusDetermined(
            object sender, 
            ServiceAvailabilityWatcher.NetworkStatusDeterminedEventArgs eventArgs)
        {
            if (eventArgs.NetworkIsAvailable)
            {
                StartProcessQueue();
            }
        }

        /// <summary>
        /// Every trigger queues a new pool work item, even while a pass is running. The extra ones
        /// return at TryEnter, and the running pass still picks up newly queued requests because it
        /// keeps dequeuing until the queue is empty or it stops on failures.
        /// </summary>
        private void StartProcessQueue()
        {
            ThreadPool.QueueUserWorkItem(ProcessQueue);
        }

        private void ProcessQueue(object state)
        {
            // TryEnter without a timeout returns false at once when another worker holds the lock,
            // and this call then does nothing.
            if (Monitor.TryEnter(processQueueLock))
            {
                try
                {
                    bool connectionProblem = false;

                    // One proxy instance serves the whole pass and is disposed when the pass ends.
                    using (VehicleInventoryService.VehicleInventoryService vehicleInventoryService = new VehicleInventoryService.VehicleInventoryService())
                    {
                        // The proxy's constructor sets its own default address, so this assignment
                        // must come before any request is sent.
                        vehicleInventoryService.Url = this.serviceUrl;

                        ServiceRequest serviceRequest;
                        // The limit compares against the queue count, which still includes failed
                        // requests because they were requeued. Example: with three queued requests
                        // that all fail, the count stays at 3 after each requeue, so the third
                        // failure brings failures to 3 and ends the pass.
                        int failures = 0;
                        // A request that fails while the service is still reachable is requeued at
                        // the back. The pass ends once as many requests have failed as are queued;
                        // they are tried again on the next enqueue or availability event.
                        while (!connectionProblem &&
                               queuedServiceRequests.Dequeue(out serviceRequest))
                        {
                            try
                            {
                                // Any exception from building or sending the request lands in the
                                // catch below, including the one thrown for an unhandled request
                                // type.
                                ProcessServiceRequest(vehicleInventoryService, serviceRequest);
                            }
                            catch (Exception)
                            {
                                // Put back before the reachability check, so the request survives
                                // whichever branch follows.
                                queuedServiceRequests.Enqueue(serviceRequest);

                                // If there was a connection problem, we need to break out of this loop so the 
                                // NetworkStatusWatcher can alert us once things are back in order.  But, if things 
                                // are still ok, just hope this was a fluke and try the request again later.
                                if (!networkStatusWatcher.IsUrlReachable())
                                {
                                    // Ends the loop without counting a failure. The request
                                    // already sits in the queue for the pass that the watcher's
                                    // availability event will schedule.
                                    connectionProblem = true;
                                }
                                else if (++failures >= queuedServiceRequests.Count)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // If we had a connection problem, let the network status watcher poll until the service
                    // is reachable again; otherwise it is no longer needed until we process more service requests.
                    if (connectionProblem)
                    {
                        networkStatusWatcher.Start();
                    }
                    else
                    {
                        networkStatusWatcher.Stop();
                    }
                }
                finally
                {
                    // Released in finally so that an exception from the proxy, the watcher or
                    // Dispose cannot leave the lock held and turn every later pass into a no-op.
                    Monitor.Exit(processQueueLock);
                }
            }
        }

        /// <summary>
        /// Builds both message shapes from the request up front, then fills in and sends only the
        /// one its type needs. The proxy calls are synchronous, so a SOAP fault or transport error
        /// surfaces here as an exception.
        /// </summary>
        private void ProcessServiceRequest(VehicleInventoryService.VehicleInventoryService vehicleInventoryService, ServiceRequest serviceRequest)
        {
            // A null or empty agent ID becomes an empty string, so the element goes out empty
            // rather than marked nil.
            ServiceRequestMessages.ReadylineMessage readylineMessage = new ServiceRequestMessages.ReadylineMessage
            {
                MvaNumber = serviceRequest.Mva,
                RegistrationNumber = serviceRequest.RegNumber,
                StationId = Location,
                AgentId = string.IsNullOrEmpty(serviceRequest.AgentId) ? string.Empty : serviceRequest.AgentId,
            };

            // Location fills both station fields. Pin and AgentId get the same null-to-empty
            // mapping as above.
            ServiceRequestMessages.InventoryMessage inventoryMessage = new ServiceRequestMessages.InventoryMessage
            {
                MvaNumber = serviceRequest.MvaList,
                InventoryDate = serviceRequest.InventoryDate,
                InventoryStationId = Location,
                StationId = Location,
                AgentId = string.IsNullOrEmpty(serviceRequest.AgentId) ? string.Empty : serviceRequest.AgentId,
                Pin = string.IsNullOrEmpty(serviceRequest.Pin) ? string.Empty : serviceRequest.Pin,
            };

            switch (serviceRequest.RequestType)
            {
                case ServiceRequest.ServiceRequestType.AddToReadyLine:
                    // The enum member's name, here "C", is the operation code text that is sent.
                    readylineMessage.Operation = ServiceRequest.CURDOperations.C.ToString();
                    // Plain string concatenation: bay "12" and ready line "A" give "12A". A null
                    // part adds nothing, and two nulls give an empty string.
                    readylineMessage.BayNumber = serviceRequest.BayNumber + serviceRequest.ReadyLine;
                    readylineMessage.SmokingAllowed = serviceRequest.Smoking;
                    readylineMessage.Mileage = serviceRequest.Mileage;
                    // The XML serializer writes SmokingAllowed and Mileage only when their
                    // Specified flags are true, so an add must set both flags.
                    readylineMessage.SmokingAllowedSpecified = true;
                    readylineMessage.SourceId = serviceRequest.SourceId;
                    readylineMessage.Fuel = serviceRequest.Fuel;
                    readylineMessage.MileageSpecified = true;
                    vehicleInventoryService.ManageReadyline(readylineMessage);
                    break;
                case ServiceRequest.ServiceRequestType.RemoveFromReadyLine:
                    // A removal leaves both Specified flags false, so mileage and smoking are
                    // omitted from the XML and BayNumber and Fuel stay null.
                    readylineMessage.Operation = ServiceRequest.CURDOperations.D.ToString();
                    readylineMessage.SourceId = serviceRequest.SourceId;
                    vehicleInventoryService.ManageReadyline(readylineMessage);
                    break;
                case ServiceRequest.ServiceRequestType.AddToInventory:
                    inventoryMessage.Operation = ServiceRequest.CURDOperations.C.ToString();
                    inventoryMessage.SourceId = serviceRequest.SourceId;
                    // InventoryDate came from the request and was fixed when the request was
                    // created.
                    vehicleInventoryService.ManageInventory(inventoryMessage);
                    break;
                default:
                    // The three current request types all have cases, so this runs only for some
                    // other value. ProcessQueue catches it and requeues the request like any other
                    // failure.
                    throw new ArgumentOutOfRangeException("Unknown request type: " + serviceRequest.RequestType);
            }
        }

        #endregion
    
        #region ServiceRequest

        /// <summary>
        /// Holds one queued call. Every property has a private setter assigned only in a
        /// constructor, so a request keeps its values across retries.
        /// </summary>
        private class ServiceRequest
        {

            #region ServiceRequestType Enum

            public enum ServiceRequestType
            {
                AddToReadyLine,
                RemoveFromReadyLine,
                AddToInventory,
            }

            #endregion

            #region CURDOperations enum

            /// <summary>
            /// ProcessServiceRequest sends C for both kinds of add and D for removals; the member
            /// name itself is the text on the wire.
            /// </summary>
            public enum CURDOperations
            {
                C,
                R,
                U,
                D,
            }

            #endregion

            #region Properties

            public ServiceRequestType RequestType { get; private set; }
            public string Mva { get; private set; }
            public string RegNumber { get; private set; }
            public string BayNumber { get; private set; }
            public string ReadyLine { get; private set; }
            public int Mileage { get; private set; }
            public string Fuel { get; private set; }
            public bool Smoking { get; private set; }
            public string[] MvaList { get; private set; }
            /// <summary>
            /// Stays at default(DateTime) unless the request type is AddToInventory.
            /// </summary>
            public DateTime InventoryDate { get; private set; }
            public string AgentId { get; private set; }
            public string Pin { get; private set; }
            public string SourceId { get; private set; }
            
			#endregion
			
            /// <summary>
            /// Used for removals. All other properties keep their defaults, such as null AgentId,
            /// zero Mileage and false Smoking.
            /// </summary>
            public ServiceRequest(ServiceRequestType requestType, string mva, string regNumber, string sourceId)
            {
                RequestType = requestType;
                Mva = mva;
                RegNumber = regNumber;
                SourceId = sourceId;
            }

            /// <summary>
            /// Chains to the removal constructor for the shared identifiers, then sets the
            /// ready-line details.
            /// </summary>
            public ServiceRequest(ServiceRequestType requestType, string mva, string regNumber,
                string bayNumber, string readyLine, int mileage, string fuel, bool smoking, string agentId, string sourceId)
                : this(requestType, mva, regNumber, sourceId)
            {
                BayNumber = bayNumber;
                ReadyLine = readyLine;
                Mileage = mileage;
                Fuel = fuel;
                Smoking = smoking;
                AgentId = agentId;
            }

            /// <summary>
            /// Does not chain to the other constructors, so Mva and RegNumber stay null for
            /// inventory requests.
            /// </summary>
            public ServiceRequest(ServiceRequestType requestType, string[] mvaList, string agentId, string pin, string sourceId)
            {
                RequestType = requestType;
                MvaList = mvaList;
                
                if (requestType == ServiceRequestType.AddToInventory)
                {
                    // Uses local time at the moment of queuing, not of sending.
                    InventoryDate = DateTime.Now;
                }
                
                AgentId = agentId;
                Pin = pin;
                SourceId = sourceId;
            }
        }

        #endregion
    }
}
