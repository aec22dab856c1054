/*
 * Read-only code and description pair for one allowed value, built from bsDD allowed-value entries
 * by the property info classes.
 */
namespace RaldaDor.bsDDConnectAPI.Domain
{
    public class IfcAllowedValue
    {
        private string _code;
        private string _description;

        public IfcAllowedValue(string code, string description)
        {
            _code = code;
            _description = description;
        }

        public string GetCode() => _code;
        public string GetDescription() => _description;
    }
}
