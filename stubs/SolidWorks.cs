// Stand-in for SolidWorks' interop assemblies (SolidWorks.Interop.sldworks, .swconst, .swdimxpert,
// .swpublished) and solidworkstools, which come with SolidWorks, a CAD system these machines lack.
// The program only hands them to the VB compiler as references, so each is an empty assembly,
// built from this file by Directory.Build.targets.
