// Stand-in for Unity Cloud Save's models namespace: HeaderMgr names it and uses nothing in it.
namespace Unity.Services.CloudSave.Models { }
