using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxtaTia.Client;
using RestSharp.Portable;
using SolviRo.Foodmanager;

namespace IxtaTia.Api
{
    public class FoodManagerDateProposalApi : ApiBase
    {
        public FoodManagerDateProposalApi(string basePath) : base(basePath) { }

        public FoodManagerDateProposalApi(Configuration configuration = null) : base(configuration) { }

        /// <summary>
        /// storageDate is nullable but required. foodCategoryId may be omitted.
        /// </summary>
        public async Task<List<FoodManagerDateProposalModel>> FoodManagerDateProposalGetProposalsAsync(DateTime? storageDate, Guid? foodCategoryId = null) =>
            (await FoodManagerDateProposalGetProposalsAsyncWithHttpInfo(storageDate, foodCategoryId)).Data;

        /// <summary>
        /// Both values go in the query string, so the DateTime's text form depends on the client's
        /// serialization.
        /// </summary>
        public Task<ApiResponse<List<FoodManagerDateProposalModel>>> FoodManagerDateProposalGetProposalsAsyncWithHttpInfo(DateTime? storageDate, Guid? foodCategoryId = null) =>
            this.Configuration.ApiClient.CallApiAsync<List<FoodManagerDateProposalModel>>(this, Method.GET, "./api/v1/FoodManagerDateProposal/GetProposals", null, ("storageDate", storageDate), ("foodCategoryId", foodCategoryId));
    }
}
