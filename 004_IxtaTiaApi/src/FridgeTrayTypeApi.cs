using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FridgeTrayTypeApi : ApiBase
    {
        public FridgeTrayTypeApi(string basePath) : base(basePath) { }

        public FridgeTrayTypeApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// Takes no parameters, so the list does not depend on any fridge or tray.
        /// </summary>
        public async Task<List<FridgeTrayTypeModel>> FridgeTrayTypeGetTrayTypesAsync() =>
            (await FridgeTrayTypeGetTrayTypesAsyncWithHttpInfo()).Data;

        public Task<ApiResponse<List<FridgeTrayTypeModel>>> FridgeTrayTypeGetTrayTypesAsyncWithHttpInfo() =>
            this.Configuration.ApiClient.CallApiAsync<List<FridgeTrayTypeModel>>(this, Method.GET, "./api/v1/FridgeTrayType/GetTrayTypes", null);
    }
}
