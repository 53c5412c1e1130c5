using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace VelreNexUtilities.Http
{
    /// <summary>
    /// Constructed for its side effect: it installs itself as the process's certificate policy,
    /// so requests to the servers' https addresses accept their certificates.
    /// </summary>
    public class CertPolicy : ICertificatePolicy
    {
        public CertPolicy()
        {
            ServicePointManager.CertificatePolicy = this;
        }

        public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            return true;
        }
    }
}
