// Namespace that a file of this part imports and that holds no type it uses (DataModel declares
// it empty, so it does not reach this assembly). Declared here so the import resolves.
namespace DataModel.Extensions { }
