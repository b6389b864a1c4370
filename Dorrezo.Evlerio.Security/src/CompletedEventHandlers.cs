using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Security {
    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateAbrechnungsInfoCompletedEventHandler(object sender, CreateAbrechnungsInfoCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateBankAccountWithPartyIDCompletedEventHandler(object sender, CreateBankAccountWithPartyIDCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateCareProviderCompletedEventHandler(object sender, CreateCareProviderCompletedEventArgs e);

    public delegate void CreateCostCenterAnnexCareProviderRelationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void CreateCostCenterAnnexCompletedEventHandler(object sender, CreateCostCenterAnnexCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateCostCenterCompletedEventHandler(object sender, CreateCostCenterCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateCostCenterUserRelationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateDocumentTextCompletedEventHandler(object sender, CreateDocumentTextCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateDunningStateCompletedEventHandler(object sender, CreateDunningStateCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateGroupCompletedEventHandler(object sender, CreateGroupCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateHFTemplateCompletedEventHandler(object sender, CreateHFTemplateCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateInsuranceContractCompletedEventHandler(object sender, CreateInsuranceContractCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateOrganisationCompletedEventHandler(object sender, CreateOrganisationCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreatePartyBankAccountCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void CreateUserCompletedEventHandler(object sender, CreateUserCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteAbrechnungsInfoCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteBankAccountCompletedEventHandler(object sender, DeleteBankAccountCompletedEventArgs e);

    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteCareProviderASVNumbersCompletedEventHandler(object sender, DeleteCareProviderASVNumbersCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteCareProviderCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteCareProviderHzVICodesCompletedEventHandler(object sender, DeleteCareProviderHzVICodesCompletedEventArgs e);

    [GeneratedCode("SOLVORO.WSPG", "1.0.0.0")]
    public delegate void DeleteCostCenterAnnexCareProviderRelationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteCostCenterCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteCostCenterUserRelationCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteDocumentTextCompletedEventHandler(object sender, DeleteDocumentTextCompletedEventArgs e);

    [GeneratedCode("icwwsdl", "1.2.0.0")]
    public delegate void DeleteDunningStateCompletedEventHandler(object sender, DeleteDunningStateCompletedEventArgs e);

}   // namespace Dorrezo.Evlerio.Security
