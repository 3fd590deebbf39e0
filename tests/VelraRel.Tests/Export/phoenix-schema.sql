-- The Phoenix tables, columns and enum types that CashPosExport's mappings read, typed as VelraRel.Model declares them.
CREATE SCHEMA main;
CREATE SCHEMA authentication;

CREATE TYPE salutation AS ENUM ('none', 'mr', 'mrs', 'ms', 'miss', 'dr');
CREATE TYPE identity_type AS ENUM ('unknown', 'south_african_id', 'passport', 'loyalty_only', 'registration_doc', 'social_insurance_number', 'driver_license', 'company_id');
CREATE TYPE gender AS ENUM ('unknown', 'male', 'female');
CREATE TYPE marital_status AS ENUM ('none', 'divorced', 'married', 'widow', 'widower', 'domestic_partner', 'civil_union');
CREATE TYPE ethnicity AS ENUM ('not_set', 'black', 'white', 'indian', 'coloured', 'other', 'asian');
CREATE TYPE user_account_type AS ENUM ('not_set');
CREATE TYPE customer_type AS ENUM ('unknown', 'seller', 'buyer', 'both', 'company', 'individual', 'government', 'cash');
CREATE TYPE tv_licence_type AS ENUM ('none', 'cash', 'debit_order', 'stop_order', 'voucher');
CREATE TYPE session_type AS ENUM ('not_set', 'live', 'training', 'mock', 'return', 'outbound');
CREATE TYPE buyshop_trans_type AS ENUM ('not_set', 'outright', 'ssb', 'buy', 'stock', 'buyback');
CREATE TYPE buyshop_trans_status AS ENUM ('not_set', 'new', 'on_hold', 'quote_house_buy', 'on_holdfor_itemization', 'not_taken_up', 'completed', 'deleted', 'redeemed', 'converted', 'release_ready', 'stock', 'cashier', 'sold', 'cancelled', 'pending_delete_approval');
CREATE TYPE buyshop_stage AS ENUM ('not_set', 'negotiation', 'testing', 'contract_processing', 'buyshop', 'cashier', 'stock');
CREATE TYPE payment_method AS ENUM ('not_set', 'cash', 'cash_qr', 'qr', 'digital');
CREATE TYPE item_condition AS ENUM ('unknown', 'new', 'good', 'fair', 'bad', 'second_hand', 'second_hand_with_showroom_stickers', 'refurb');
CREATE TYPE sales_transaction_type AS ENUM ('not_set', 'retail', 'wholesale', 'quote');
CREATE TYPE sales_status AS ENUM ('not_set', 'completed', 'lay_bye', 'partial_lay_bye', 'lay_bye_cancelled', 'partial_lay_bye_cancelled', 'lay_bye_completed', 'partial_lay_bye_completed', 'cancelled', 'pending', 'parked');
CREATE TYPE lay_bye_status AS ENUM ('not_set', 'opened', 'closed', 'cancelled', 'expired');
CREATE TYPE packaging_type AS ENUM ('not_set', 'gift_box', 'paper_bag', 'bubble_wrap', 'bubble_wrap_and_box');
CREATE TYPE product_action AS ENUM ('not_set', 'safe_stock', 'scrap', 'repaired', 'returned');
CREATE TYPE re_embursement_type AS ENUM ('not_set', 'refund', 'exchange', 'voucher');
CREATE TYPE ssb_payment_type AS ENUM ('not_set', 'cash', 'check', 'external_card', 'debit_credit_memo');
CREATE TYPE stock_holding_group AS ENUM ('not_set');
CREATE TYPE item_stock_type AS ENUM ('not_set');
CREATE TYPE source_document_type AS ENUM ('unknown', 'other', 'quote', 'quote_line', 'order', 'order_line', 'sales_invoice', 'sales_invoice_line',
    'sales_credit_note', 'sales_credit_note_line', 'sales_voided', 'sales_proforma', 'sales_proforma_line', 'goods_received_note', 'goods_received_note_line',
    'purchase_order', 'purchase_order_line', 'purchase_invoice', 'purchase_invoice_line', 'purchase_credit_note', 'purchase_credit_note_line', 'purchase_voided',
    'quote_to_order', 'order_to_invoice', 'quote_to_invoice', 'purchase_order_to_grn', 'purchase_order_to_purchase_invoice', 'sales_credit_return',
    'sales_credit_return_line', 'stock_transfer', 'stock_transfer_line', 'cash_count', 'batch_completion', 'batch_dissassembly', 'production_document',
    'production_document_line', 'item_bom_line', 'sales_credit_note_to_sales_returns', 'sales_credit_return_to_sales_credit_note',
    'purchase_credit_note_to_purchase_return', 'purchase_credit_return_to_purchase_credit_note', 'online_order', 'online_order_line', 'online_order_to_quote',
    'online_order_to_order', 'sales_invoice_on_account', 'sales_invoice_line_on_account', 'shift', 'purchase_credit_note_to_purchase_return_no_invoice',
    'purchase_credit_return_to_purchase_credit_note_no_invoice', 'lot_line', 'stock_transfer_on_account');

CREATE TABLE authentication.asp_net_users (
    id bigint PRIMARY KEY, user_salutation salutation NOT NULL DEFAULT 'none', first_name varchar(50), middle_name varchar(50), surname varchar(50),
    id_number varchar(25), user_identity_type identity_type NOT NULL DEFAULT 'unknown', date_of_birth date NOT NULL DEFAULT '1980-01-01',
    preferred_name varchar(25), gender gender NOT NULL DEFAULT 'unknown', home_address_1 varchar(150), home_address_2 varchar(150), suburb varchar(50),
    postal_code varchar(10), city_id bigint, contact_no varchar(25), cell_number varchar(25), email text, marital_status marital_status NOT NULL DEFAULT 'none',
    ethnicity ethnicity NOT NULL DEFAULT 'not_set', leave_entitlement numeric, leave_carried numeric, gp_percentage numeric, oldlogin_name varchar(20),
    start_date date NOT NULL DEFAULT '2020-01-01', supervisor_id bigint, sales_code varchar(10), postal_address_1 varchar(150), postal_address_2 varchar(150),
    postal_suburb varchar(50), postal_post_code varchar(10), postal_city_id bigint, account_type user_account_type NOT NULL DEFAULT 'not_set');

CREATE TABLE main.customers (
    customer_id bigint PRIMARY KEY, first_name varchar(50), middle_name varchar(50), surname varchar(50), telephone varchar(25), cell_number varchar(25),
    email_address varchar(150), customer_identity_type identity_type NOT NULL DEFAULT 'unknown', id_number varchar(50), created timestamptz,
    tv_licence_no varchar(300), address1 varchar(150), address2 varchar(150), suburb varchar(50), postal_code varchar(10), city_id bigint NOT NULL DEFAULT 1,
    customer_trade_type customer_type NOT NULL DEFAULT 'unknown', customer_gender gender NOT NULL DEFAULT 'unknown', sms_opt_out boolean,
    loyalty_number varchar(20), newsletter_opt smallint, newsletter_opt_date timestamptz, customer_tv_licence_type tv_licence_type NOT NULL DEFAULT 'none',
    duplicate boolean NOT NULL DEFAULT false, company_vat_no varchar(15), company_reg_no varchar(15), is_gold_vendor boolean NOT NULL DEFAULT false);

CREATE TABLE main.trading_days (
    trading_day_id bigint PRIMARY KEY, application_user_id bigint, completed_date timestamptz, store_id bigint, trading_date date, trading_locked boolean,
    day_end_started timestamptz, day_end_completed timestamptz, day_end_success boolean, last_error text, day_end_upload_complete timestamptz,
    day_end_user_session_id bigint, initial_day_end_start timestamptz);

CREATE TABLE main.cashier_sessions (
    cashier_session_id bigint PRIMARY KEY, application_user_id bigint, session_start timestamptz, session_end timestamptz, trading_day_id bigint NOT NULL,
    cash_float_total numeric(18,2), till_point_id bigint, session_type_id session_type NOT NULL DEFAULT 'live', store_id bigint NOT NULL DEFAULT 1);

CREATE TABLE main.buyshop_transactions (
    buyshop_transaction_id bigint PRIMARY KEY, application_user_id bigint NOT NULL, created timestamptz NOT NULL, transaction_number varchar(20) NOT NULL,
    buyshop_trans_type_id buyshop_trans_type NOT NULL DEFAULT 'stock', buyshop_trans_status_id buyshop_trans_status NOT NULL DEFAULT 'new', customer_id bigint,
    projected_into_stock date NOT NULL, is_house_buy boolean NOT NULL DEFAULT false, cashier_session_id bigint, store_id bigint NOT NULL DEFAULT 1,
    initiationfeepaid boolean NOT NULL DEFAULT false, buyshop_stage_id buyshop_stage NOT NULL DEFAULT 'buyshop', comments varchar(400), notes varchar(400),
    payment_method_id payment_method DEFAULT 'cash', linking_id uuid, capital numeric(18,2), interest_perc numeric(18,2), interest numeric(18,2),
    secured_amount numeric(18,2), initiation_fee numeric(18,2), initiation_fee_vat numeric(18,2), maturity_date timestamptz, service_fee_total numeric(18,2),
    service_fee_vat numeric(18,2), onhold_date timestamptz, total_coc numeric(18,2), max_fee_on_loan numeric(18,2), discount_on_fee numeric(18,2),
    discounted_service_fee numeric(18,2), vat_percentage numeric(18,2) NOT NULL DEFAULT 15, redeemed_date timestamptz, customer_payout numeric(18,2) NOT NULL DEFAULT 0);

CREATE TABLE main.buyshop_trans_lines (
    buyshop_trans_line_id bigint PRIMARY KEY, product_id bigint, item_description varchar(300), serial_number varchar(50), quantity integer NOT NULL,
    unit_price numeric NOT NULL, buyer_rrp numeric NOT NULL, line_total numeric NOT NULL, item_condition_id item_condition,
    buyshop_transaction_id bigint NOT NULL, store_id bigint NOT NULL DEFAULT 1, product_category_id bigint, product_brand_id bigint,
    product_code varchar(100), exclusive_cost numeric, vat numeric, notes varchar(400), buyer_rrp_vat numeric);

CREATE TABLE main.sales_transactions (
    sales_transaction_id bigint PRIMARY KEY, created timestamptz NOT NULL, completed timestamptz, cashier_session_id bigint NOT NULL,
    discount_percentage numeric(6,2), discount_authorizer_id bigint, transaction_number varchar(25) NOT NULL, sales_person_id bigint, customer_id bigint NOT NULL,
    transaction_total numeric(18,2), vat_total numeric(18,2), vat_percentage numeric(18,2), amount_tendered numeric(18,2),
    sales_transaction_type_id sales_transaction_type NOT NULL DEFAULT 'retail', sales_status_id sales_status, store_id bigint NOT NULL DEFAULT 1, reason varchar(250));

CREATE TABLE main.sales_transaction_lines (
    sale_transaction_line_id bigint PRIMARY KEY, product_id bigint NOT NULL, quantity integer NOT NULL, rpp numeric(18,2) NOT NULL,
    discount_percentage numeric(6,2), discount_amount numeric(18,2), is_vat boolean, vat numeric(18,2), sales_transaction_id bigint NOT NULL,
    sales_person_id bigint, serial_number varchar(400), discount_authorizer_id bigint, stock_item_id bigint, unit_cost numeric(18,2), cost_vat numeric(18,2));

CREATE TABLE main.lay_byes (
    lay_bye_id bigint PRIMARY KEY, stock_item_id bigint NOT NULL, customer_id bigint NOT NULL, purchase_amount numeric(18,2) NOT NULL,
    inception_date timestamptz NOT NULL, expiry_date timestamptz NOT NULL, contract_number varchar(50) NOT NULL, approved_by_id bigint NOT NULL,
    cancelled timestamptz, cancellation_fee_percentage numeric(4,2), cancellation_fee numeric(18,2), collected_by_name varchar(250),
    collected_by_id_number varchar(50), identity_type_id identity_type, sales_transaction_id bigint, cancellation_approver_id bigint,
    store_id bigint NOT NULL DEFAULT 1, lay_bye_status_id lay_bye_status NOT NULL DEFAULT 'opened', serial_number varchar(50), date_closed timestamptz,
    refunded numeric, date_refunded timestamptz, user_refunded_id bigint, purchase_amount_vat numeric(18,2), cancellation_fee_vat numeric(18,2));

CREATE TABLE main.lay_bye_payments (
    lay_bye_payment_id bigint PRIMARY KEY, date_paid timestamptz NOT NULL, amount_paid numeric(18,2) NOT NULL, cashier_session_id bigint,
    lay_bye_id bigint NOT NULL, refunded boolean);

CREATE TABLE main.goods_returns (
    goods_return_id bigint PRIMARY KEY, created timestamptz NOT NULL, customer_id bigint NOT NULL, packaging_type_id packaging_type NOT NULL DEFAULT 'gift_box',
    return_action_id integer, returned_accessories varchar(400) NOT NULL DEFAULT '', entered_till_slip varchar(50) NOT NULL DEFAULT '',
    stock_item_id bigint NOT NULL, return_reason varchar(400) NOT NULL DEFAULT '', product_action_id product_action NOT NULL DEFAULT 'safe_stock',
    authoriser_id bigint NOT NULL, cashier_session_id bigint NOT NULL, reimbursement_type_id re_embursement_type, amount_disbursed numeric(18,2),
    note_number varchar(50), store_id bigint, sales_transaction_line_id bigint, amount_disbursed_vat numeric(18,2), refundlater boolean,
    refundcompleted timestamptz, refund_cashier_sessionid bigint);

CREATE TABLE main.pricings (
    pricing_id bigint PRIMARY KEY, from_date date NOT NULL, to_date date NOT NULL, rrp numeric(18,2) NOT NULL, product_id bigint NOT NULL,
    application_user_id bigint NOT NULL, stock_item_id bigint, store_id bigint NOT NULL DEFAULT 1, rrp_vat numeric(18,2));

CREATE TABLE main.single_extension_logs (
    single_extension_logid bigint PRIMARY KEY, created timestamptz NOT NULL, buyshop_transaction_id bigint, reversal boolean NOT NULL DEFAULT false,
    cashier_session_id bigint NOT NULL, authorizer_id bigint, service_fee numeric(18,2) NOT NULL, interest numeric(18,2) NOT NULL, new_maturity_date timestamptz);

CREATE TABLE main.ssb_payments (
    ssb_payment_id bigint PRIMARY KEY, payment_date timestamptz NOT NULL, amount_paid numeric(18,2) NOT NULL, cashier_session_id bigint NOT NULL,
    store_id bigint NOT NULL DEFAULT 1, vat numeric, ssb_payment_type_id ssb_payment_type, buyshop_transaction_id bigint);

CREATE TABLE main.stock_item_counts (
    stock_item_count_id bigint PRIMARY KEY, stock_item_id bigint NOT NULL, stock_holding_group_id stock_holding_group NOT NULL DEFAULT 'not_set',
    stock_count integer NOT NULL, store_id bigint NOT NULL DEFAULT 1);

CREATE TABLE main.stock_cost_logs (
    stock_cost_log_id bigint PRIMARY KEY, stock_item_id bigint NOT NULL, application_user_id bigint NOT NULL, reason varchar(400) NOT NULL,
    old_cost numeric NOT NULL, new_cost numeric NOT NULL, created timestamptz NOT NULL);

CREATE TABLE main.stock_movements (
    stock_movement_id bigint PRIMARY KEY, movement_date timestamptz NOT NULL, item_stock_type_id item_stock_type NOT NULL DEFAULT 'not_set',
    stock_in integer, stock_out integer, source_document_id bigint NOT NULL, source_document_type_id source_document_type NOT NULL DEFAULT 'unknown',
    reason varchar(150) NOT NULL DEFAULT '', notes varchar(600), application_user_id bigint NOT NULL, stock_holding_group_id stock_holding_group NOT NULL DEFAULT 'not_set',
    product_id bigint NOT NULL, store_id bigint NOT NULL DEFAULT 1, stock_item_id bigint NOT NULL, prev_count_val integer, new_count_val integer);
