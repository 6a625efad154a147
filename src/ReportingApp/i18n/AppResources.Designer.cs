namespace ReportingApp.i18n {
    using System.Reflection;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ReportingApp.i18n.AppResources", typeof(AppResources).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ACCEPT_DISCLAIMER {
            get {
                return ResourceManager.GetString("ACCEPT_DISCLAIMER", resourceCulture);
            }
        }
        
        internal static string Add_Media {
            get {
                return ResourceManager.GetString("Add_Media", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string Address_of_responsible_is_not_valid {
            get {
                return ResourceManager.GetString("Address_of_responsible_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Address_of_victim_is_mandatory {
            get {
                return ResourceManager.GetString("Address_of_victim_is_mandatory", resourceCulture);
            }
        }
        
        internal static string Address_of_victim_is_not_valid {
            get {
                return ResourceManager.GetString("Address_of_victim_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Address_star {
            get {
                return ResourceManager.GetString("Address_star", resourceCulture);
            }
        }
        
        internal static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        internal static string APP_CLOSE {
            get {
                return ResourceManager.GetString("APP_CLOSE", resourceCulture);
            }
        }
        
        internal static string Are_you_sure_to_delete_this_media {
            get {
                return ResourceManager.GetString("Are_you_sure_to_delete_this_media", resourceCulture);
            }
        }
        
        internal static string CALL {
            get {
                return ResourceManager.GetString("CALL", resourceCulture);
            }
        }
        
        internal static string CANCEL {
            get {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }
        
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        internal static string CDU_Hotline {
            get {
                return ResourceManager.GetString("CDU_Hotline", resourceCulture);
            }
        }
        
        internal static string Child_Development_Unit {
            get {
                return ResourceManager.GetString("Child_Development_Unit", resourceCulture);
            }
        }
        
        internal static string CHOOSE_LANG {
            get {
                return ResourceManager.GetString("CHOOSE_LANG", resourceCulture);
            }
        }
        
        internal static string Contact_Details {
            get {
                return ResourceManager.GetString("Contact_Details", resourceCulture);
            }
        }
        
        internal static string Contact_name_is_mandatory {
            get {
                return ResourceManager.GetString("Contact_name_is_mandatory", resourceCulture);
            }
        }
        
        internal static string Contact_name_is_not_valid {
            get {
                return ResourceManager.GetString("Contact_name_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Contact_Number {
            get {
                return ResourceManager.GetString("Contact_Number", resourceCulture);
            }
        }
        
        internal static string Contact_Number_in_Other_agencies_person_section_is_not_valid {
            get {
                return ResourceManager.GetString("Contact_Number_in_Other_agencies_person_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Contact_number_is_mandatory {
            get {
                return ResourceManager.GetString("Contact_number_is_mandatory", resourceCulture);
            }
        }
        
        internal static string Contact_Person {
            get {
                return ResourceManager.GetString("Contact_Person", resourceCulture);
            }
        }
        
        internal static string Contact_Person_is_not_valid {
            get {
                return ResourceManager.GetString("Contact_Person_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        internal static string CREOLE {
            get {
                return ResourceManager.GetString("CREOLE", resourceCulture);
            }
        }
        
        internal static string Delete_media {
            get {
                return ResourceManager.GetString("Delete_media", resourceCulture);
            }
        }
        
        internal static string Describe_us_what_you_did_see {
            get {
                return ResourceManager.GetString("Describe_us_what_you_did_see", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string Description_is_not_valid {
            get {
                return ResourceManager.GetString("Description_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        internal static string Details_in_Kind_of_abuse_section_is_not_valid {
            get {
                return ResourceManager.GetString("Details_in_Kind_of_abuse_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Details_of_child {
            get {
                return ResourceManager.GetString("Details_of_child", resourceCulture);
            }
        }
        
        internal static string Details_of_victim {
            get {
                return ResourceManager.GetString("Details_of_victim", resourceCulture);
            }
        }
        
        internal static string DO_YOU_WANT_TOCREATE_NEW_OR_CONTINUE {
            get {
                return ResourceManager.GetString("DO_YOU_WANT_TOCREATE_NEW_OR_CONTINUE", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string Emergency_telephone_number {
            get {
                return ResourceManager.GetString("Emergency_telephone_number", resourceCulture);
            }
        }
        
        internal static string ENGLISH {
            get {
                return ResourceManager.GetString("ENGLISH", resourceCulture);
            }
        }
        
        internal static string Enter_location_name {
            get {
                return ResourceManager.GetString("Enter_location_name", resourceCulture);
            }
        }
        
        internal static string Family_Unit {
            get {
                return ResourceManager.GetString("Family_Unit", resourceCulture);
            }
        }
        
        internal static string Female {
            get {
                return ResourceManager.GetString("Female", resourceCulture);
            }
        }
        
        internal static string File_size_exceeds_the_allowable_limit {
            get {
                return ResourceManager.GetString("File_size_exceeds_the_allowable_limit", resourceCulture);
            }
        }
        
        internal static string Find_location_on_map {
            get {
                return ResourceManager.GetString("Find_location_on_map", resourceCulture);
            }
        }
        
        internal static string FRENCH {
            get {
                return ResourceManager.GetString("FRENCH", resourceCulture);
            }
        }
        
        internal static string Full_Name {
            get {
                return ResourceManager.GetString("Full_Name", resourceCulture);
            }
        }
        
        internal static string Full_Name_star {
            get {
                return ResourceManager.GetString("Full_Name_star", resourceCulture);
            }
        }
        
        internal static string FWPU_Hotline {
            get {
                return ResourceManager.GetString("FWPU_Hotline", resourceCulture);
            }
        }
        
        internal static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        internal static string Give_credit_to_your_report {
            get {
                return ResourceManager.GetString("Give_credit_to_your_report", resourceCulture);
            }
        }
        
        internal static string GPS_is_currently_switched_off_Kindly_enable_GPS_on_your_device_to_proceed {
            get {
                return ResourceManager.GetString("GPS_is_currently_switched_off_Kindly_enable_GPS_on_your_device_to_proceed", resourceCulture);
            }
        }
        
        internal static string GPS_not_available {
            get {
                return ResourceManager.GetString("GPS_not_available", resourceCulture);
            }
        }
        
        internal static string Home_Address {
            get {
                return ResourceManager.GetString("Home_Address", resourceCulture);
            }
        }
        
        internal static string Home_Address_star {
            get {
                return ResourceManager.GetString("Home_Address_star", resourceCulture);
            }
        }
        
        internal static string Home_Number {
            get {
                return ResourceManager.GetString("Home_Number", resourceCulture);
            }
        }
        
        internal static string Home_Number_in_Contact_Details_section_is_not_valid {
            get {
                return ResourceManager.GetString("Home_Number_in_Contact_Details_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Home_Number_in_Details_of_victim_section_is_not_valid {
            get {
                return ResourceManager.GetString("Home_Number_in_Details_of_victim_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Internet_not_available {
            get {
                return ResourceManager.GetString("Internet_not_available", resourceCulture);
            }
        }
        
        internal static string Kind_of_abuse {
            get {
                return ResourceManager.GetString("Kind_of_abuse", resourceCulture);
            }
        }
        
        internal static string Kind_of_abuse_is_mandatory {
            get {
                return ResourceManager.GetString("Kind_of_abuse_is_mandatory", resourceCulture);
            }
        }
        
        internal static string LANG_CHANGED_RESTART {
            get {
                return ResourceManager.GetString("LANG_CHANGED_RESTART", resourceCulture);
            }
        }
        
        internal static string Locality {
            get {
                return ResourceManager.GetString("Locality", resourceCulture);
            }
        }
        
        internal static string Locality_is_not_valid {
            get {
                return ResourceManager.GetString("Locality_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Male {
            get {
                return ResourceManager.GetString("Male", resourceCulture);
            }
        }
        
        internal static string Maximum_size_exceeded {
            get {
                return ResourceManager.GetString("Maximum_size_exceeded", resourceCulture);
            }
        }
        
        internal static string Menu {
            get {
                return ResourceManager.GetString("Menu", resourceCulture);
            }
        }
        
        internal static string Ministry_of_Gender_Equality_Child_Development_and_Family_Welfare {
            get {
                return ResourceManager.GetString("Ministry_of_Gender_Equality_Child_Development_and_Family_Welfare", resourceCulture);
            }
        }
        
        internal static string Mobile_Number {
            get {
                return ResourceManager.GetString("Mobile_Number", resourceCulture);
            }
        }
        
        internal static string Mobile_Number_in_Contact_Details_section_is_not_valid {
            get {
                return ResourceManager.GetString("Mobile_Number_in_Contact_Details_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Mobile_Number_in_Details_of_victim_section_is_not_valid {
            get {
                return ResourceManager.GetString("Mobile_Number_in_Details_of_victim_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string Name_star {
            get {
                return ResourceManager.GetString("Name_star", resourceCulture);
            }
        }
        
        internal static string Nature_of_domestic_violence {
            get {
                return ResourceManager.GetString("Nature_of_domestic_violence", resourceCulture);
            }
        }
        
        internal static string New_report {
            get {
                return ResourceManager.GetString("New_report", resourceCulture);
            }
        }
        
        internal static string New_report_or_continue {
            get {
                return ResourceManager.GetString("New_report_or_continue", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string No_internet_connection_available {
            get {
                return ResourceManager.GetString("No_internet_connection_available", resourceCulture);
            }
        }
        
        internal static string No_internet_connection_available_Kindly_enable_WiFi_or_mobile_data_on_your_device_to_proceed {
            get {
                return ResourceManager.GetString("No_internet_connection_available_Kindly_enable_WiFi_or_mobile_data_on_your_device_to_p" +
                        "roceed", resourceCulture);
            }
        }
        
        internal static string NOT_ACCEPT_DISCLAIMER {
            get {
                return ResourceManager.GetString("NOT_ACCEPT_DISCLAIMER", resourceCulture);
            }
        }
        
        internal static string Not_available {
            get {
                return ResourceManager.GetString("Not_available", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string OR {
            get {
                return ResourceManager.GetString("OR", resourceCulture);
            }
        }
        
        internal static string Other_agencies_person {
            get {
                return ResourceManager.GetString("Other_agencies_person", resourceCulture);
            }
        }
        
        internal static string Oups {
            get {
                return ResourceManager.GetString("Oups", resourceCulture);
            }
        }
        
        internal static string Panic {
            get {
                return ResourceManager.GetString("Panic", resourceCulture);
            }
        }
        
        internal static string Panic_alert_confirmation {
            get {
                return ResourceManager.GetString("Panic_alert_confirmation", resourceCulture);
            }
        }
        
        internal static string Panic_Permissions {
            get {
                return ResourceManager.GetString("Panic_Permissions", resourceCulture);
            }
        }
        
        internal static string Phone_Number {
            get {
                return ResourceManager.GetString("Phone_Number", resourceCulture);
            }
        }
        
        internal static string Phone_Number_in_Contact_Details_section_is_not_valid {
            get {
                return ResourceManager.GetString("Phone_Number_in_Contact_Details_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Phone_Number_in_Details_of_child_section_is_not_valid {
            get {
                return ResourceManager.GetString("Phone_Number_in_Details_of_child_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Phone_Number_in_Responsible_party_section_is_not_valid {
            get {
                return ResourceManager.GetString("Phone_Number_in_Responsible_party_section_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Phone_Number_star {
            get {
                return ResourceManager.GetString("Phone_Number_star", resourceCulture);
            }
        }
        
        internal static string Phone_numbers {
            get {
                return ResourceManager.GetString("Phone_numbers", resourceCulture);
            }
        }
        
        internal static string Pick_Photo_from_Gallery {
            get {
                return ResourceManager.GetString("Pick_Photo_from_Gallery", resourceCulture);
            }
        }
        
        internal static string Pick_Video_from_Gallery {
            get {
                return ResourceManager.GetString("Pick_Video_from_Gallery", resourceCulture);
            }
        }
        
        internal static string Please_contact_us {
            get {
                return ResourceManager.GetString("Please_contact_us", resourceCulture);
            }
        }
        
        internal static string PLS_AGREE {
            get {
                return ResourceManager.GetString("PLS_AGREE", resourceCulture);
            }
        }
        
        internal static string Recommend_max_3_files {
            get {
                return ResourceManager.GetString("Recommend_max_3_files", resourceCulture);
            }
        }
        
        internal static string Recommend_videos_of_max_20sec {
            get {
                return ResourceManager.GetString("Recommend_videos_of_max_20sec", resourceCulture);
            }
        }
        
        internal static string Relationship_to_child {
            get {
                return ResourceManager.GetString("Relationship_to_child", resourceCulture);
            }
        }
        
        internal static string Relationship_to_child_is_not_valid {
            get {
                return ResourceManager.GetString("Relationship_to_child_is_not_valid", resourceCulture);
            }
        }
        
        internal static string Report_Child_Abuse_cases_on {
            get {
                return ResourceManager.GetString("Report_Child_Abuse_cases_on", resourceCulture);
            }
        }
        
        internal static string Report_date_location {
            get {
                return ResourceManager.GetString("Report_date_location", resourceCulture);
            }
        }
        
        internal static string Report_description {
            get {
                return ResourceManager.GetString("Report_description", resourceCulture);
            }
        }
        
        internal static string Report_Domestic_violence_cases_on {
            get {
                return ResourceManager.GetString("Report_Domestic_violence_cases_on", resourceCulture);
            }
        }
        
        internal static string Report_upload {
            get {
                return ResourceManager.GetString("Report_upload", resourceCulture);
            }
        }
        
        internal static string Reported_to_other_agencies_person {
            get {
                return ResourceManager.GetString("Reported_to_other_agencies_person", resourceCulture);
            }
        }
        
        internal static string Responsible_party {
            get {
                return ResourceManager.GetString("Responsible_party", resourceCulture);
            }
        }
        
        internal static string Search_for_address {
            get {
                return ResourceManager.GetString("Search_for_address", resourceCulture);
            }
        }
        
        internal static string Select_a_category {
            get {
                return ResourceManager.GetString("Select_a_category", resourceCulture);
            }
        }
        
        internal static string Select_a_subcategory {
            get {
                return ResourceManager.GetString("Select_a_subcategory", resourceCulture);
            }
        }
        
        internal static string Select_current_location {
            get {
                return ResourceManager.GetString("Select_current_location", resourceCulture);
            }
        }
        
        internal static string Select_kind_of_abuse {
            get {
                return ResourceManager.GetString("Select_kind_of_abuse", resourceCulture);
            }
        }
        
        internal static string Select_kind_of_abuse_star {
            get {
                return ResourceManager.GetString("Select_kind_of_abuse_star", resourceCulture);
            }
        }
        
        internal static string Select_other_agencies_person {
            get {
                return ResourceManager.GetString("Select_other_agencies_person", resourceCulture);
            }
        }
        
        internal static string Sorry {
            get {
                return ResourceManager.GetString("Sorry", resourceCulture);
            }
        }
        
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        internal static string SUCCESS {
            get {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }
        
        internal static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        internal static string Take_Photo {
            get {
                return ResourceManager.GetString("Take_Photo", resourceCulture);
            }
        }
        
        internal static string Take_Video {
            get {
                return ResourceManager.GetString("Take_Video", resourceCulture);
            }
        }
        
        internal static string Thank_you {
            get {
                return ResourceManager.GetString("Thank_you", resourceCulture);
            }
        }
        
        internal static string The_name_of_victim_is_mandatory {
            get {
                return ResourceManager.GetString("The_name_of_victim_is_mandatory", resourceCulture);
            }
        }
        
        internal static string The_name_of_victim_is_not_valid {
            get {
                return ResourceManager.GetString("The_name_of_victim_is_not_valid", resourceCulture);
            }
        }
        
        internal static string The_network_is_currently_unavailable_Your_report_will_be_sent_later {
            get {
                return ResourceManager.GetString("The_network_is_currently_unavailable_Your_report_will_be_sent_later", resourceCulture);
            }
        }
        
        internal static string Unable_to_send_your_report {
            get {
                return ResourceManager.GetString("Unable_to_send_your_report", resourceCulture);
            }
        }
        
        internal static string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        internal static string UPLOAD_PICTURES_OR_VIDEO {
            get {
                return ResourceManager.GetString("UPLOAD_PICTURES_OR_VIDEO", resourceCulture);
            }
        }
        
        internal static string Upload_size_exceeds_the_allowable_limit {
            get {
                return ResourceManager.GetString("Upload_size_exceeds_the_allowable_limit", resourceCulture);
            }
        }
        
        internal static string Useful_information {
            get {
                return ResourceManager.GetString("Useful_information", resourceCulture);
            }
        }
        
        internal static string WARNING {
            get {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }
        
        internal static string When {
            get {
                return ResourceManager.GetString("When", resourceCulture);
            }
        }
        
        internal static string When_was_it {
            get {
                return ResourceManager.GetString("When_was_it", resourceCulture);
            }
        }
        
        internal static string Where {
            get {
                return ResourceManager.GetString("Where", resourceCulture);
            }
        }
        
        internal static string Where_was_it {
            get {
                return ResourceManager.GetString("Where_was_it", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string You_have_reached_the_limit_for_the_number_of_uploads {
            get {
                return ResourceManager.GetString("You_have_reached_the_limit_for_the_number_of_uploads", resourceCulture);
            }
        }
        
        internal static string Your_report_has_been_sent {
            get {
                return ResourceManager.GetString("Your_report_has_been_sent", resourceCulture);
            }
        }
        
        internal static string Your_report_has_been_sent_successfully_and_will_be_attended_as_soon_as_possible {
            get {
                return ResourceManager.GetString("Your_report_has_been_sent_successfully_and_will_be_attended_as_soon_as_possible", resourceCulture);
            }
        }
    }
}
