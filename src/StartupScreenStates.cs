/// <summary>
/// The screens of the startup scene; every startup panel refreshes on a change and shows itself
/// only in the states it serves.
/// </summary>
public enum StartupScreenStates
{
    entry,
    loading,
    saving,
    login,
    login_attempt,
    login_error_expired,
    login_error_expiredfree,
    login_error_invalid,
    login_error_connection,
    login_error_otherlogin,
    login_error_db,
    link_error_notConnected,
    profile_choose,
    profile_choose_view,
    profile_choose_errorConnection,
    profile_create,
    profile_create_invalidName,
    profile_delete,
    manualSaveCompare,
    loading_error_format,
    loading_error_connection,
    saving_error_connection,
    saving_error_disk
}
