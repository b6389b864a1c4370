using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void CreateCaveCompletedEventHandler(object sender, CreateCaveCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void CreatePatientHistoryEntryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void CreateNewPatientCompletedEventHandler(object sender, CreateNewPatientCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void CreateNewPatientAndKvkCompletedEventHandler(object sender, CreateNewPatientAndKvkCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void CreateContactWithRelationAssocCompletedEventHandler(object sender, CreateContactWithRelationAssocCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void CreateContactWithTreatmentAssocCompletedEventHandler(object sender, CreateContactWithTreatmentAssocCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void CreateContactForPatientCompletedEventHandler(object sender, CreateContactForPatientCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void CreateExternalPatientKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("icwwsdl", "1.2.0.0")]
public delegate void ClearEveryDayCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void CreateExternalPatientKeyIfNecessaryCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void BVBLHMPrescriptionGetListCompletedEventHandler(object sender, BVBLHMPrescriptionGetListCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void BVBLHMPrescriptionFromDBCompletedEventHandler(object sender, BVBLHMPrescriptionFromDBCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void BVBLHMPrescriptionToDBCompletedEventHandler(object sender, BVBLHMPrescriptionToDBCompletedEventArgs e);
[System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVORO.WSPG", "1.0.0.0")]
public delegate void BVBLHMPrescriptionDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
