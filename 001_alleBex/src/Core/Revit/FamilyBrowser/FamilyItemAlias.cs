// The family browser's item goes by two names in the first commit: FamilyItem where its loaders and
// the family placement read it, FilterItem where it is declared (a ContentItemData with the
// library, files, image and favourite mark). Both names mean that one class.
global using FamilyItem = alleBex.FilterItem;
