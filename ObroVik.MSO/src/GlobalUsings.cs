// Namespaces every file of the library sees without its own using: the host's Office enums and the OLE picture type.
global using Microsoft.Office.Core;
global using stdole;
