/*
 * Holds the JSON-RPC 2.0 error codes and the reply type. The reply's public fields are named as
 * they appear on the wire and carry the version, result, error and request id.
 */
namespace Crestron.CRPC.Common
{
    /// <summary>
    /// JSON-RPC 2.0 error codes.
    /// </summary>
    public static class JSONRPCConstants
    {
        public const int PARSE_ERROR = -32700;
        public const int INVALID_REQUEST = -32600;
        public const int INVALID_METHOD = -32601;
        public const int INVALID_PARAMS = -32602;
    }

    /// <summary>
    /// Reply to one request; serialized as {"jsonrpc":"2.0","result":...,"error":...,"id":n}.
    /// </summary>
    public class JSONRPCResponse
    {
        public string jsonrpc;
        public object result;
        public object error;
        public int id;

        public JSONRPCResponse(object res, object err, int Id)
        {
            // Every reply carries the fixed version "2.0"; result and error are stored exactly as
            // given.
            jsonrpc = "2.0";
            result = res;
            error = err;
            id = Id;
        }
    }
}
