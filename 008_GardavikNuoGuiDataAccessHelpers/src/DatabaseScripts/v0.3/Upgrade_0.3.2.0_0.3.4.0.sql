-- No schema change from 0.3.2.0 to 0.3.4.0.
SELECT COUNT(*) FROM Version;
